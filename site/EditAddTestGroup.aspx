<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddTestGroup" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="3" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td colspan="2"><asp:TextBox id="txtName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTestsToAdd" runat="server">Tests to add</asp:Label></td>
		<td><asp:ListBox id="cmbTestsToAdd" runat="server" Width="300px" SelectionMode="Multiple"></asp:ListBox></td>
		<td><asp:Button id="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click"></asp:Button></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblAddedTests" runat="server">Added tests</asp:Label></td>
		<td><asp:ListBox id="cmbAddedTests" runat="server" Width="300px" SelectionMode="Multiple"></asp:ListBox></td>
		<td>
			<asp:Button id="btnRemove" runat="server" Text="Remove" OnClick="btnRemove_Click"></asp:Button>
			<asp:Button id="btnUp" runat="server" Text="Up" OnClick="btnUp_Click"></asp:Button>
			<asp:Button id="btnDown" runat="server" Text="Down" OnClick="btnDown_Click"></asp:Button>
		</td>
	</tr>
	<tr>
		<td class="buttons" colspan="3"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
