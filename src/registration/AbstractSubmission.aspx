<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AbstractSubmission.aspx.cs" Inherits="AireQualityScience.registration.AbstractSubmission" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Abstract Submission</title></head>
<body>
<form id="form2" runat="server">
<h1>Abstract Submission</h1>
<p>First name: <asp:TextBox ID="tbFirst_name" runat="server" /></p>
<p>Middle name: <asp:TextBox ID="tbMiddle_name" runat="server" /></p>
<p>Last name: <asp:TextBox ID="tbLast_name" runat="server" /></p>
<p>Affiliation: <asp:TextBox ID="tbAffiliation" runat="server" /></p>
<p>Email: <asp:TextBox ID="tbEmail" runat="server" /></p>
<p>Presentation format: <asp:DropDownList ID="ddlPresent" runat="server">
<asp:ListItem>Oral</asp:ListItem>
<asp:ListItem>Poster</asp:ListItem>
</asp:DropDownList></p>
<p>Category: <asp:DropDownList ID="ddlCategory" runat="server">
<asp:ListItem>Atmospheric Chemistry</asp:ListItem>
<asp:ListItem>Particulate Matter</asp:ListItem>
<asp:ListItem>Emissions and Sources</asp:ListItem>
<asp:ListItem>Health Effects</asp:ListItem>
<asp:ListItem>Monitoring and Modeling</asp:ListItem>
</asp:DropDownList></p>
<p>Abstract title: <asp:TextBox ID="tbTitle" runat="server" /></p>
<p>Coauthors: <asp:TextBox ID="tbCoauthors" runat="server" /></p>
<p>Abstract text:<br /><asp:TextBox ID="TextArea" runat="server" TextMode="MultiLine" Rows="10" Columns="60" OnTextChanged="TextArea_TextChanged" /></p>
<p>File: <asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="btnUpload" runat="server" Text="Upload" OnClick="Button1_Click" />
<asp:Label ID="lblMessage" runat="server" /></p>
<p><asp:Button ID="bSubmit" runat="server" Text="Submit" OnClick="Button1_Click1" />
<asp:Label ID="DisplayMessage" runat="server" Visible="false" /></p>
</form>
</body>
</html>
