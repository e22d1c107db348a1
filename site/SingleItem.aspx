<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.SingleItem" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td id="Td1" class="label" runat="server"><asp:Label id="lblItemID" runat="server">Item id</asp:Label></td>
		<td><asp:TextBox id="txtID" runat="server" Width="100px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
