<%@ Control Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._control.AddLanguage" %>
<input type="hidden" name="hidItemCount" value="<%= ItemCount %>" />
<input type="hidden" name="t_from_table" value="<%= FromTable %>" />
<input type="hidden" name="sel_language" value="<%= FromLanguage %>" />
<table border="0" cellpadding="4"><tr><td colspan="2"><%= str_language %></td></tr><%= sbItem %></table>
