<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Col.GetTemplateInfo" %>
