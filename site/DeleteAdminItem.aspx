<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.DeleteAdminItem" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" runat="server"></td>
	</tr>
	<tr>
		<td><asp:Label id="lblConfirmDelete" runat="server">Delete the selected item?</asp:Label></td>
	</tr>
	<tr>
		<td class="buttons">
			<asp:Button id="btnYes" runat="server" Text="Yes" OnClick="btnYes_Click"></asp:Button>
			<asp:Button id="btnNo" runat="server" Text="No" OnClick="btnNo_Click"></asp:Button>
		</td>
	</tr>
</table>
