<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Security.ForgotPassword" %>
<%@ Register Src="~/UserControls/Header3.ascx" TagName="Header3" TagPrefix="uc" %>
<%@ Register Src="~/UserControls/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Forgot password</title></head>
<body>
<form id="form1" runat="server">
<uc:Header3 ID="Header2" runat="server" />
<h1>Forgot password</h1>
<script type="text/javascript">
    function SuccessMessage() { document.getElementById("message").innerHTML = "Your password has been sent to your e-mail."; }
    function FailMessage() { document.getElementById("message").innerHTML = "No password could be sent to this e-mail."; }
</script>
<asp:Label ID="lbl_Email" runat="server" AssociatedControlID="txtEmail">E-mail</asp:Label>
<asp:TextBox ID="txtEmail" runat="server" />
<asp:Button ID="btn_Send" runat="server" Text="Send" OnClick="btn_Send_Click" />
<p id="message"></p>
<uc:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
