<%@ Control Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._control.AddLanguage" %>
<input type="hidden" name="sel_language" value="<%= FromLanguage %>" /><input type="hidden" name="t_from_table" value="<%= FromTable %>" /><input type="hidden" name="hidItemCount" value="<%= ItemCount %>" />
<table><tr><td>语言</td><td><%= str_language %></td></tr><%= sbItem %></table>
