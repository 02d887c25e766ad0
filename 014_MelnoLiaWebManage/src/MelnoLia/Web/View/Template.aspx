<%@ Page Language="C#" AutoEventWireup="true" ContentType="text/html; charset=utf-8" Inherits="MelnoLia.Web.View.Template" %>
