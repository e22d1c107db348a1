<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.EditAddAdmin" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblOne" runat="server"></asp:Label></td>
		<td><asp:DropDownList id="cmbOne" runat="server" Width="300px" OnSelectedIndexChanged="cmbOne_SelectedIndexChanged"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTwo" runat="server"></asp:Label></td>
		<td><asp:DropDownList id="cmbTwo" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblThree" runat="server"></asp:Label></td>
		<td><asp:DropDownList id="cmbThree" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td><asp:TextBox id="txtName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblDescription" runat="server">Description</asp:Label></td>
		<td><asp:TextBox id="txtDescription" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblUsers" runat="server">Users</asp:Label></td>
		<td><asp:ListBox id="lstUsers" runat="server" Width="300px" Rows="6" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblActive" runat="server">Active</asp:Label></td>
		<td><asp:DropDownList id="cmbActive" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
