<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Account.ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Change password</title></head>
<body>
<form id="form1" runat="server">
<h1>Change password</h1>
<asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx" />
</form>
</body>
</html>
