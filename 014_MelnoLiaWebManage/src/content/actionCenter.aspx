<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.ActionCenter" %>
