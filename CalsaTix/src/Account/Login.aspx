<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Account.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Log in</title></head>
<body>
<form id="form1" runat="server">
<h1>Log in</h1>
<asp:Login ID="LoginUser" runat="server" EnableViewState="false" />
<asp:HyperLink ID="RegisterHyperLink" runat="server" EnableViewState="false">Register</asp:HyperLink>
</form>
</body>
</html>
