<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.Execution" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblCloseVtest" runat="server">Close the test tool on the target machine before the test starts.</asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSystemUsername" runat="server">System user name</asp:Label></td>
		<td><asp:TextBox id="txtUsername" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSystemPassword" runat="server">System password</asp:Label></td>
		<td><asp:TextBox id="txtPassword" runat="server" Width="300px" TextMode="Password"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblMachineName" runat="server">Machine name</asp:Label></td>
		<td><asp:TextBox id="txtMachineName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Execute" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
