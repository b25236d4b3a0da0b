<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Login.Login" %>
<%@ Register Src="~/UserControls/Header3.ascx" TagName="Header3" TagPrefix="uc" %>
<%@ Register Src="~/UserControls/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Sign in</title></head>
<body>
<form id="form1" runat="server">
<uc:Header3 ID="Header1" runat="server" />
<h1>Sign in</h1>
<p>User name <input type="text" name="username" /></p>
<p>Password <input type="password" name="password" /></p>
<input type="submit" value="Sign in" onclick="return ValidateLogin(this.form);" />
<script type="text/javascript">
    // The form posts only when the ValidateLogin page method (licence, user name and password) answers above 0.
    function ValidateLogin(form) {
        var request = new XMLHttpRequest();
        request.open('POST', '/WebService/WebMethods.aspx/ValidateLogin');
        request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        request.onload = function () {
            if (request.status == 200 && parseInt(JSON.parse(request.responseText).d, 10) > 0)
                form.submit();
        };
        request.send(JSON.stringify({ UserName: form.elements['username'].value, Password: form.elements['password'].value }));
        return false;
    }
</script>
<asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">Forgot password</asp:LinkButton>
<asp:LinkButton ID="lnk_Chng" runat="server" OnClick="lnk_Chng_Click">Change password</asp:LinkButton>
<uc:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
