<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.ConfigDb" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSelectDatabase" runat="server">Database type</asp:Label></td>
		<td>
			<asp:RadioButtonList id="rdoDatabaseType" runat="server" AutoPostBack="True" OnSelectedIndexChanged="rdoDatabaseType_SelectedIndexChanged">
				<asp:ListItem Value="6" Selected="True">SQLite</asp:ListItem>
				<asp:ListItem Value="1">Microsoft Access</asp:ListItem>
				<asp:ListItem Value="2">Microsoft SQL Server</asp:ListItem>
			</asp:RadioButtonList>
		</td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td><asp:TextBox id="txtName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblLocation" runat="server">Location</asp:Label></td>
		<td><asp:TextBox id="txtLocation" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblServer" runat="server">Server</asp:Label></td>
		<td><asp:TextBox id="txtServer" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblUser" runat="server">User</asp:Label></td>
		<td><asp:TextBox id="txtUser" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPassword" runat="server">Password</asp:Label></td>
		<td><asp:TextBox id="txtPassword" runat="server" Width="300px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
