<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.Intro" %>
<table class="dialog" align="center" cellpadding="4" cellspacing="0">
	<tr>
		<td class="dialogcaption">Quality management</td>
	</tr>
	<tr>
		<td>Requirements, tests, test runs, schedules and issues of your projects in one place.</td>
	</tr>
	<tr>
		<td><asp:CheckBox id="chkShowOnStartup" runat="server" Text="Do not show this page at startup"></asp:CheckBox></td>
	</tr>
	<tr>
		<td class="buttons"><asp:Button id="btnContinue" runat="server" Text="Continue" OnClick="btnContinue_Click"></asp:Button></td>
	</tr>
</table>
