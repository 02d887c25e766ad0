<%@ Control Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._control.AddLanguage" %>
<table>
    <tr><td><div align="right">语言</div></td><td><%= str_language %>
        <input type="hidden" name="sel_language" value="<%= FromLanguage %>" />
        <input type="hidden" name="t_from_table" value="<%= FromTable %>" />
        <input type="hidden" name="hidItemCount" value="<%= ItemCount %>" /></td></tr>
    <%= sbItem %>
</table>
