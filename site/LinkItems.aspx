<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.LinkItems" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="3" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblLink" runat="server">Link to</asp:Label></td>
		<td colspan="2"><asp:DropDownList id="cmbLink" runat="server" Width="250px" AutoPostBack="True" OnSelectedIndexChanged="cmbLink_SelectedIndexChanged"></asp:DropDownList></td>
	</tr>
	<tr>
		<td><asp:Label id="lblAssociations" runat="server">Linked items</asp:Label></td>
		<td></td>
		<td><asp:Label id="lblItems" runat="server">Items</asp:Label></td>
	</tr>
	<tr>
		<td><asp:ListBox id="lstAssociations" runat="server" Width="250px" Rows="12"></asp:ListBox></td>
		<td align="center">
			<asp:Button id="btnLink" runat="server" Text="Link" OnClick="btnLink_Click"></asp:Button><br>
			<asp:Button id="btnUnlink" runat="server" Text="Unlink" OnClick="btnUnlink_Click"></asp:Button>
		</td>
		<td><asp:ListBox id="lstItems" runat="server" Width="250px" Rows="12"></asp:ListBox></td>
	</tr>
</table>
