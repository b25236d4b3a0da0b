<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.PlayList" %>
<%@ Register Src="~/UserControls/Header3.ascx" TagName="Header3" TagPrefix="uc" %>
<%@ Register Src="~/UserControls/Footer.ascx" TagName="Footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Playlists</title></head>
<body>
<form id="form1" runat="server">
<uc:Header3 ID="header1" runat="server" />
<h1>Playlists</h1>

<uc:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
