<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.WebActivation" %>
<table class="dialog" align="center" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblEnterLicenseKey" runat="server">Enter your purchase key or trial extension key.</asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPurchaseKey" runat="server">Key</asp:Label></td>
		<td><asp:TextBox id="txtPurchaseKey" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2">
			<asp:Button id="btnActivateNow" runat="server" Text="Activate now" OnClick="btnActivateNow_Click"></asp:Button>
			<asp:Button id="btnActivateLater" runat="server" Text="Activate later" OnClick="btnActivateLater_Click"></asp:Button>
		</td>
	</tr>
</table>
