// Script of the content-type pages: the item rows (txt_ItemName_N, hid_ItemId_N, hid_fief_type_N, txt_Tax_N,
// counted in hid_item) and the form element (FromInit) each item takes from the picker sel_froi.
function el(id) { return document.getElementById(id); }

function addItem() {
    var n = parseInt(el('hid_item').value, 10) + 1, tr = el('items').insertRow(-1);
    tr.innerHTML = '<td><input type="text" name="txt_ItemName_' + n + '" id="txt_ItemName_' + n + '" /><input name="hid_ItemId_' + n + '" type="hidden" value="0" /></td>'
        + '<td><div id="W_extf_name_' + n + '"><span>[-]</span></div><input type="button" value="选择" onclick="up_win(\'' + n + '\');" />'
        + '<input type="button" value="新建" onclick="up_create(\'' + n + '\');" /><input name="hid_fief_type_' + n + '" id="hid_fief_type_' + n + '" type="hidden" value="0" /></td>'
        + '<td><input type="text" name="txt_Tax_' + n + '" id="txt_Tax_' + n + '" value="' + n + '" /></td>';
    el('hid_item').value = n;
}

function removeItem() {
    var n = parseInt(el('hid_item').value, 10);
    if (n > 0) { el('items').deleteRow(-1); el('hid_item').value = n - 1; }
}

// item n takes the form element chosen in sel_froi
function up_win(n) {
    var s = el('sel_froi');
    if (s.selectedIndex < 0) { alert('请先添加表单元素'); return; }
    el('hid_fief_type_' + n).value = s.value;
    el('W_extf_name_' + n).innerHTML = '<span>[' + s.options[s.selectedIndex].text + ']</span>';
}

// a new form element is made in the form-element pages; the picker shows it after this page is reloaded
function up_create(n) { window.open('../FromInit/froi_add.aspx'); }
