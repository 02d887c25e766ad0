<%@ Control Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._control.AddRes" %>
<input type="hidden" name="res_from_table" value="<%= FromTable %>" />
<input type="hidden" id="hidResItemCount" name="hidResItemCount" value="<%= ItemCount %>" />
<%= sbItem %>
<script type="text/javascript">
    // the resource files are posted with the page's form
    document.forms[0].enctype = document.forms[0].encoding = 'multipart/form-data';
    function onAddItem() {
        var c = document.getElementById('hidResItemCount'), n = parseInt(c.value, 10) + 1, t = document.createElement('table');
        t.innerHTML = '<tr><td>资源标题</td><td><input type="text" name="res_title_' + n + '" /></td></tr>'
            + '<tr><td>资源内容介绍</td><td><textarea name="res_con_' + n + '" cols="80" rows="3"></textarea></td></tr>'
            + '<tr><td>选择本地资源</td><td><input type="file" name="res_file_' + n + '" /></td></tr>';
        document.getElementById('tb_vitem').appendChild(t);
        c.value = n;
    }
    function onRomveItem() {
        var c = document.getElementById('hidResItemCount'), v = document.getElementById('tb_vitem');
        if (parseInt(c.value, 10) > 0) { v.removeChild(v.lastChild); c.value = parseInt(c.value, 10) - 1; }
    }
</script>
