<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddGroupSchedule" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblTestGroup" runat="server" CssClass="heading">Test group</asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTest" runat="server">Test</asp:Label></td>
		<td><asp:ListBox id="lstTest" runat="server" Width="300px" Rows="8"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRunTime" runat="server">Run time</asp:Label></td>
		<td><asp:TextBox id="txtRunTime" runat="server" Width="300px"></asp:TextBox></td>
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
		<td class="label"><asp:Label id="lblEnable" runat="server">Enabled</asp:Label></td>
		<td><asp:DropDownList id="cmbEnabled" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
