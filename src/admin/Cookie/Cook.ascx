<%@ Control Language="C#" CodeFile="Cook.ascx.cs" Inherits="admin_Cookie_Cook" %>
