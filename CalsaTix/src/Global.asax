<%@ Application Inherits="CalsaTix.Global" Language="C#" %>
