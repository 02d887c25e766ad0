<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.con_build" %>
