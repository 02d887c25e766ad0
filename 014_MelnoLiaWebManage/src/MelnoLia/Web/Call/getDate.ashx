<%@ WebHandler Language="C#" Class="MelnoLia.Web.Call.getDownFile" %>
