<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.TestRunList" %>
<table class="dialog" width="100%" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" runat="server"></td>
	</tr>
	<tr>
		<td><asp:Label id="lblTestRuns" runat="server" CssClass="heading">Test runs</asp:Label></td>
	</tr>
	<tr>
		<td id="tdTable" runat="server"></td>
	</tr>
	<tr>
		<td class="buttons"><asp:Button id="btnAddTestRun" runat="server" Text="Add test run" OnClick="btnAddTestRun_Click"></asp:Button></td>
	</tr>
</table>
