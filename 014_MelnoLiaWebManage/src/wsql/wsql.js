// Table designer of a plug-in: each table is a name and its fields; saving posts the design (xml) and
// its CREATE script (sql) to backend/action.aspx?item=savexmlsql.
var fieldTypes = ["nvarchar", "int", "datetime", "ntext", "decimal"];
function esc(s) { return String(s).replace(/&/g, "&amp;").replace(/"/g, "&quot;").replace(/</g, "&lt;"); }
function addTable(name, fields) {
    var div = document.createElement("div");
    div.className = "table";
    div.innerHTML = '<p>表名 <input class="tname" value="' + esc(name) + '" /> '
        + '<input type="button" value="添加字段" class="addf" /> <input type="button" value="删除表" class="delt" /></p>'
        + '<table border="1" cellspacing="0" cellpadding="3"><tr><th>字段</th><th>类型</th><th>长度</th><th></th></tr></table>';
    div.querySelector(".addf").onclick = function () { addField(div, "", "nvarchar", "50"); };
    div.querySelector(".delt").onclick = function () { div.parentNode.removeChild(div); };
    document.getElementById("tables").appendChild(div);
    for (var i = 0; i < fields.length; i++) addField(div, fields[i].name, fields[i].type, fields[i].length);
    return div;
}
function addField(div, name, type, length) {
    var tr = div.querySelector("table").insertRow(-1), opts = "";
    for (var i = 0; i < fieldTypes.length; i++)
        opts += '<option' + (fieldTypes[i] == type ? ' selected="selected"' : '') + '>' + fieldTypes[i] + '</option>';
    tr.innerHTML = '<td><input class="fname" value="' + esc(name) + '" /></td><td><select class="ftype">' + opts + '</select></td>'
        + '<td><input class="flen" size="5" value="' + esc(length || "") + '" /></td><td><input type="button" value="删除" /></td>';
    tr.querySelector("input[type=button]").onclick = function () { tr.parentNode.removeChild(tr); };
}
function loadTables(xmlFile) {
    if (!xmlFile) return;
    var x = new XMLHttpRequest();
    x.open("GET", xmlFile + "?" + new Date().getTime(), true);
    x.onload = function () {
        if (x.status != 200 || !x.responseXML) return;
        var ts = x.responseXML.getElementsByTagName("table");
        for (var i = 0; i < ts.length; i++) {
            var fs = ts[i].getElementsByTagName("field"), fields = [];
            for (var j = 0; j < fs.length; j++)
                if (fs[j].getAttribute("key") != "1")
                    fields.push({ name: fs[j].getAttribute("name"), type: fs[j].getAttribute("type"), length: fs[j].getAttribute("length") });
            addTable(ts[i].getAttribute("name"), fields);
        }
    };
    x.send(null);
}
function saveTables(plugid) {
    var xml = "<tables>", sql = "", divs = document.querySelectorAll("#tables div.table");
    for (var i = 0; i < divs.length; i++) {
        var t = divs[i].querySelector(".tname").value.replace(/\W/g, "");
        if (!t) continue;
        xml += '<table name="' + t + '"><field name="id" type="int" key="1" />';
        sql += "CREATE TABLE [" + t + "] (\n    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY";
        var rows = divs[i].querySelectorAll("tr");
        for (var j = 1; j < rows.length; j++) {
            var f = rows[j].querySelector(".fname").value.replace(/\W/g, ""), ty = rows[j].querySelector(".ftype").value,
                len = parseInt(rows[j].querySelector(".flen").value, 10) || 50;
            if (!f || f.toLowerCase() == "id") continue;
            var withLen = ty == "nvarchar";
            xml += '<field name="' + f + '" type="' + ty + '"' + (withLen ? ' length="' + len + '"' : '') + ' />';
            sql += ",\n    [" + f + "] " + ty + (withLen ? "(" + len + ")" : "") + " NULL";
        }
        xml += "</table>";
        sql += "\n)\nGO\n";
    }
    xml += "</tables>";
    var x = new XMLHttpRequest();
    x.open("POST", "/Manage/wsql/backend/action.aspx?item=savexmlsql", true);
    x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    x.onload = function () { document.getElementById("msg").innerHTML = JSON.parse(x.responseText)[0].msg; };
    x.send("plugid=" + plugid + "&xml=" + encodeURIComponent(xml) + "&sql=" + encodeURIComponent(sql));
}
