<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalsaTix.Account.Register" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CalsaTix - Create a new account</title></head>
<body>
<form id="form1" runat="server">
<h1>Create a new account</h1>
<asp:CreateUserWizard ID="RegisterUser" runat="server" EnableViewState="false" OnCreatedUser="RegisterUser_CreatedUser">
    <WizardSteps>
        <asp:CreateUserWizardStep ID="RegisterUserWizardStep" runat="server" />
        <asp:CompleteWizardStep runat="server" />
    </WizardSteps>
</asp:CreateUserWizard>
</form>
</body>
</html>
