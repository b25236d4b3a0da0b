<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.WebService.WebMethods" %>
<!DOCTYPE html>
<html>
<head><title>CalsaTix</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
