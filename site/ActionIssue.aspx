<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.ActionIssue" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblOne" runat="server"></asp:Label></td>
		<td><asp:DropDownList id="cmbOne" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTwo" runat="server"></asp:Label></td>
		<td><asp:TextBox id="txtTwo" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblNotes" runat="server">Notes</asp:Label></td>
		<td><asp:TextBox id="txtNotes" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
