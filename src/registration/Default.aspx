<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="AireQualityScience.registration.Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Registration</title></head>
<body>
<form id="form1" runat="server">
<h1>Registration</h1>
<p>Title: <asp:TextBox ID="tbTitle" runat="server" /></p>
<p>First name: <asp:TextBox ID="tbFirst_name" runat="server" /></p>
<p>Middle name: <asp:TextBox ID="tbMiddle_name" runat="server" /></p>
<p>Last name: <asp:TextBox ID="tbLast_name" runat="server" /></p>
<p>Email: <asp:TextBox ID="tbEmail" runat="server" /></p>
<p>Affiliation: <asp:TextBox ID="tbAffiliation" runat="server" /></p>
<p>Work address: <asp:TextBox ID="tbWorkAddress1" runat="server" /></p>
<p>Work address, line 2: <asp:TextBox ID="tbWorkAddress2" runat="server" /></p>
<p>City: <asp:TextBox ID="tbCity" runat="server" /></p>
<p>State: <asp:TextBox ID="tbState" runat="server" /></p>
<p>Zip: <asp:TextBox ID="tbZip" runat="server" /></p>
<p><asp:Button ID="bSubmit" runat="server" Text="Submit" OnClick="bSubmit_Click" />
<asp:Label ID="DisplayMessage" runat="server" /></p>
</form>
</body>
</html>
