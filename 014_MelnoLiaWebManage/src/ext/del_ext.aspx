<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.del_ext" %>
