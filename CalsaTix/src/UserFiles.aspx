<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.UserFiles" %>
<%@ Register Src="~/UserControls/Header3.ascx" TagName="Header3" TagPrefix="uc" %>
<%@ Register Src="~/UserControls/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>CalsaTix - Files</title></head>
<body>
<form id="form1" runat="server">
<uc:Header3 ID="Header2" runat="server" />
<h1>Files</h1>

<uc:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
