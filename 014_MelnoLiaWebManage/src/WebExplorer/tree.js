// Folder tree of the file explorer (Index.aspx). GetAction.aspx writes the script that opens the root
// node; GetTenant.aspx lists a folder (?path=), reads a file (?file=) and saves it (POST content).
function $(id) { return document.getElementById(id); }
var currentNode = null, openPath = null;

function send(url, body, done) {
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () { if (x.readyState == 4) done(x.responseText, x.status); };
    x.open(body == null ? "GET" : "POST", url, true);
    if (body != null) x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    x.send(body);
}

function ZxjayTreeNode() {
    this.container = null; this.text = ""; this.path = ""; this.isdir = true; this.children = null;
}

ZxjayTreeNode.prototype.Show = function () {
    var me = this, a = document.createElement("a");
    a.href = "javascript:void(0)";
    a.style.display = "block";
    a.appendChild(document.createTextNode((this.isdir ? "[+] " : "") + this.text));
    a.onclick = function () {
        if (!me.isdir) return openFile(me.path);
        if (me.children.firstChild) me.children.innerHTML = ""; else me.Refersh();
    };
    this.children = document.createElement("div");
    this.children.style.marginLeft = "14px";
    this.container.appendChild(a);
    this.container.appendChild(this.children);
};

ZxjayTreeNode.prototype.Refersh = function () {
    var me = this;
    currentNode = this;
    send("GetTenant.aspx?path=" + encodeURIComponent(this.path), null, function (text) {
        var items = JSON.parse(text || "[]");
        me.children.innerHTML = "";
        for (var i = 0; i < items.length; i++) {
            var nd = new ZxjayTreeNode();
            nd.container = me.children;
            nd.text = items[i].name;
            nd.isdir = items[i].dir;
            nd.path = me.path + items[i].name + (nd.isdir ? "/" : "");
            nd.Show();
        }
    });
};

function openFile(path) {
    send("GetTenant.aspx?file=" + encodeURIComponent(path), null, function (text) {
        openPath = path;
        $("filepath").innerHTML = "";
        $("filepath").appendChild(document.createTextNode(path));
        $("content").value = text;
        $("msg").innerHTML = "";
    });
}

function saveFile() {
    if (!openPath) return;
    send("GetTenant.aspx?file=" + encodeURIComponent(openPath), "content=" + encodeURIComponent($("content").value), function (text) {
        $("msg").innerHTML = text == "1" ? "已保存" : "保存失败";
    });
}
