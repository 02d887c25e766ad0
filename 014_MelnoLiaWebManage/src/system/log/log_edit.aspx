<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.system.log.log_edit" %>
