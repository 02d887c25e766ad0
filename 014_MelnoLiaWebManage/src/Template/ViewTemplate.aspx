<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Template.ViewTemplate" %>
