<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.UserDelete" ContentType="text/html; charset=utf-8" %>
