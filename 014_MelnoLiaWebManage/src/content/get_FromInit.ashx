<%@ WebHandler Language="C#" Class="MelnoLia.Web.Manage.content.Get_FromInit" %>
