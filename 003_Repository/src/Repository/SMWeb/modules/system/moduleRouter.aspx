<%@ Page Language="C#" Inherits="moduleRouter" %>
