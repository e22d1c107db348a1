<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.Options" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSMTPServer" runat="server">SMTP server</asp:Label></td>
		<td><asp:TextBox id="txtSmtpServer" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSMTPUsername" runat="server">SMTP user name</asp:Label></td>
		<td><asp:TextBox id="txtSmtpUsername" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSMTPPassword" runat="server">SMTP password</asp:Label></td>
		<td><asp:TextBox id="txtSmtpPassword" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFromAddress" runat="server">From address</asp:Label></td>
		<td><asp:TextBox id="txtFromAddress" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:CheckBox id="chkAutomaticIssueCreation" runat="server" Text="Create an issue automatically when a test run fails"></asp:CheckBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
