<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.app_urlRewriter1" %>
