<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Install.ajax.item" %>
