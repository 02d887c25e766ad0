// The kinds of form element (froi_Fro_Id) that content/fieldcon.js draws.
var froiTypes = ["", "单行文本", "多行文本", "下拉列表(选项以|分隔)", "单选按钮(选项以|分隔)", "复选框(选项以|分隔)"];

function fillTypes(name) {
    var sel = document.getElementsByName(name)[0];
    for (var i = 1; i < froiTypes.length; i++) sel.options.add(new Option(froiTypes[i], i));
}
