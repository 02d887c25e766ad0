<%@ Control Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._control.AddContent" %>
<%= strHtml %>
