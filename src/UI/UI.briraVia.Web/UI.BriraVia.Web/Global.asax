<%@ Application Language="C#" Inherits="UI.BriraVia.Web.Global" %>
