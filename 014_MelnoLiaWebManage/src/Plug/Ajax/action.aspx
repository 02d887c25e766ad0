<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.Ajax.action" %>
