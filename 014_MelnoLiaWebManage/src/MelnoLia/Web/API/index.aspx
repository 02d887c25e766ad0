<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.API.index" %>
