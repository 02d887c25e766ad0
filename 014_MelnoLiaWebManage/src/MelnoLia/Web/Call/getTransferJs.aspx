<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Call.getTransferJs" %>
