<%@ WebHandler Language="C#" Class="MelnoLia.Web.Manage.FromInit.call_froi" %>
