<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddRun" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTestStep" runat="server">Test step</asp:Label></td>
		<td><asp:DropDownList id="cmbTestStep" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSummary" runat="server">Summary</asp:Label></td>
		<td><asp:TextBox id="txtSummary" runat="server" Width="300px" TextMode="MultiLine" Rows="3"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblResult" runat="server">Result</asp:Label></td>
		<td><asp:DropDownList id="cmbResult" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblVersion" runat="server">Version</asp:Label></td>
		<td><asp:TextBox id="txtVersion" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblTestStepRun" runat="server" CssClass="heading">Test step runs</asp:Label></td>
	</tr>
	<tr>
		<td id="tdTable" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnAddStep" runat="server" Text="Add step" OnClick="btnAddStep_Click"></asp:Button></td>
	</tr>
</table>
