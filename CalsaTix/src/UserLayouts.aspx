<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.UserLayouts" %>
<%@ Register Src="~/UserControls/Header3.ascx" TagName="Header3" TagPrefix="uc" %>
<%@ Register Src="~/UserControls/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Layouts</title></head>
<body>
<form id="form1" runat="server">
<uc:Header3 ID="Header1" runat="server" />
<h1>Layouts</h1>
<asp:LinkButton ID="lnkLogOut" runat="server" OnClick="lnkLogOut_Click">Log out</asp:LinkButton>
<uc:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
