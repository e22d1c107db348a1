<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddUser" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td><asp:TextBox id="txtName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPassword" runat="server">Password</asp:Label></td>
		<td><asp:TextBox id="txtPassword" runat="server" Width="300px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblEmail" runat="server">E-mail</asp:Label></td>
		<td><asp:TextBox id="txtEmail" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblGroup" runat="server">Group</asp:Label></td>
		<td><asp:DropDownList id="cmbGroups" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblActive" runat="server">Active</asp:Label></td>
		<td><asp:DropDownList id="cmbActive" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
