<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.Ajax.Item" %>
