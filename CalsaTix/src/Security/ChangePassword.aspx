<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Security.ChangePassword" %>
<%@ Register Src="~/UserControls/Header3.ascx" TagName="Header3" TagPrefix="uc" %>
<%@ Register Src="~/UserControls/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>CalsaTix - Change password</title></head>
<body>
<form id="Form1" runat="server">
<uc:Header3 ID="Header1" runat="server" />
<h1>Change password</h1>
<asp:HiddenField ID="HF_USR_Name" runat="server" />
<asp:HiddenField ID="HF_Root" runat="server" />
<uc:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
