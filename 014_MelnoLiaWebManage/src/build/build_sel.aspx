<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.build.build_sel" %>
