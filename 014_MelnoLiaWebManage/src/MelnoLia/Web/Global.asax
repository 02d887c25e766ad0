<%@ Application Language="C#" Inherits="MelnoLia.Web.Global" %>
