<%@ WebHandler Language="C#" Class="MelnoLia.Web.Manage.col.Hd_Get_ExtField" %>
