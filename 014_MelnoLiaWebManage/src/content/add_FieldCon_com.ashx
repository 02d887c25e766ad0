<%@ WebHandler Language="C#" Class="MelnoLia.Web.Manage.content.add_FieldCon_com" %>
