<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.AddRemoveAttachment" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td><input type="file" id="myfile" size="40" runat="server"></td>
		<td><asp:Button id="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click"></asp:Button></td>
	</tr>
	<tr>
		<td><asp:ListBox id="lstAttachments" runat="server" Width="300px" Rows="8"></asp:ListBox></td>
		<td valign="top"><asp:Button id="btnRemove" runat="server" Text="Remove" OnClick="btnRemove_Click"></asp:Button></td>
	</tr>
</table>
