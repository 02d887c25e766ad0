<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Column.Ajax.Action" %>
