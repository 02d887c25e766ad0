<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.FromInit.froi_edit" %>
