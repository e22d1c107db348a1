<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.ChangePassword" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblOldPassword" runat="server">Old password</asp:Label></td>
		<td><asp:TextBox id="txtOldPassword" runat="server" Width="250px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblNewPassword" runat="server">New password</asp:Label></td>
		<td><asp:TextBox id="txtNewPassword" runat="server" Width="250px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblConfirmPassword" runat="server">Confirm password</asp:Label></td>
		<td><asp:TextBox id="txtConfirmPassword" runat="server" Width="250px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
