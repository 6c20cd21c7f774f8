<%@ Page Language="C#" Inherits="homePage" %>
