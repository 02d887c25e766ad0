<%@ Control Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._control.AddRes" %>
<input type="hidden" name="res_from_table" value="<%= FromTable %>" /><input type="hidden" name="hidResItemCount" value="<%= ItemCount %>" />
<%= sbItem %>
