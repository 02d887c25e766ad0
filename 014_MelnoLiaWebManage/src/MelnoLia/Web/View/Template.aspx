<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.View.Template" %>
