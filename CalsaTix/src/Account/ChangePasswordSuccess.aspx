<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Account.ChangePasswordSuccess" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Change password</title></head>
<body>
<form id="form1" runat="server">
<h1>Change password</h1>
<p>Your password has been changed.</p>
</form>
</body>
</html>
