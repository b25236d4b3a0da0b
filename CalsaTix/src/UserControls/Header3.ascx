<%@ Control Language="C#" AutoEventWireup="true" Inherits="CalsaTix.UserControls.Header3" %>
<script type="text/javascript">
    function EnableMenu(enabled) { document.getElementById('menu').style.display = enabled ? '' : 'none'; }
</script>
<asp:HiddenField ID="HF_USR_ID" runat="server" />
<asp:HiddenField ID="HF_USR_Name" runat="server" />
<asp:HiddenField ID="HF_Root" runat="server" />
<asp:HiddenField ID="HF_Culture" runat="server" />
<div id="menu">
    <a href="/UserLayouts.aspx">Layouts</a> <a href="/DevicesLayouts.aspx">Devices</a> <a href="/Default.aspx">Schedules</a>
    <a href="/PlayList.aspx">Playlists</a> <a href="/UserFiles.aspx">Files</a> <a href="/userDevices.aspx">Groups</a>
</div>
<asp:Label ID="lblUserName" runat="server" />
<asp:LinkButton ID="lnk_SignOut" runat="server" Visible="false" OnClick="lnk_SignOut_Click">Sign out</asp:LinkButton>
<asp:LinkButton ID="lnk_ChangePasswd" runat="server" Visible="false" OnClick="lnk_ChangePasswd_Click">Change password</asp:LinkButton>
