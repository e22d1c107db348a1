<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.Login" %>
<table class="dialog" align="center" cellpadding="4" cellspacing="0">
	<tr>
		<td class="dialogcaption" colspan="2">Quality management</td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblMessage" runat="server" CssClass="message"></asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblUserName" runat="server">User name</asp:Label></td>
		<td><asp:TextBox id="txtUserName" runat="server" Width="200px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPassword" runat="server">Password</asp:Label></td>
		<td><asp:TextBox id="txtPassword" runat="server" Width="200px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblApplication" runat="server">Application</asp:Label></td>
		<td><asp:DropDownList id="cmbApplications" runat="server" Width="200px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblDatabase" runat="server">Database</asp:Label></td>
		<td><asp:DropDownList id="cmbDatabases" runat="server" Width="200px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click"></asp:Button></td>
	</tr>
</table>
