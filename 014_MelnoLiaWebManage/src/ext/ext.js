// Script of the extension-field forms: a row per field, and the form-element pickers that write an
// element's id into hid_fief_type_<n> and its name beside it.
function addRow(n, name, type, typeName) {
    var tr = document.getElementById("fields").insertRow(-1);
    tr.innerHTML = "<td>字段 " + n + "</td><td><input type='text' name='txt_extf_name_" + n + "' /></td>"
        + "<td><input type='hidden' name='hid_fief_type_" + n + "' value='0' /><span id='froi_" + n + "'>单行文本(默认)</span> "
        + "<input type='button' value='选择元素' onclick=\"pickElement('view_froi.aspx', " + n + ")\" /> "
        + "<input type='button' value='新建元素' onclick=\"pickElement('../FromInit/froi_sel_element.aspx', " + n + ")\" /></td>";
    tr.cells[1].firstChild.value = name || "";
    if (type) setElement(n, type, typeName);
}

function pickElement(page, n) {
    window.open(page + "?ele=" + n, "element", "width=500,height=400,scrollbars=yes");
}

// Called by the pickers (view_froi, froi_add_return) in the opener.
function setElement(n, id, name) {
    document.getElementsByName("hid_fief_type_" + n)[0].value = id;
    document.getElementById("froi_" + n).innerHTML = name;
}
