<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.wsql.backend.action" %>
