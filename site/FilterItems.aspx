<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.FilterItems" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblObject" runat="server">Object</asp:Label></td>
		<td><asp:DropDownList id="cmbObject" runat="server" Width="300px" AutoPostBack="True" OnSelectedIndexChanged="cmbObject_SelectedIndexChanged"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblStatus" runat="server">Status</asp:Label></td>
		<td><asp:ListBox id="lstStatus" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPriority" runat="server">Priority</asp:Label></td>
		<td><asp:ListBox id="lstPriority" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSeverity" runat="server">Severity</asp:Label></td>
		<td><asp:ListBox id="lstSeverity" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblReporter" runat="server">Reporter</asp:Label></td>
		<td><asp:ListBox id="lstReporter" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblBuild" runat="server">Build</asp:Label></td>
		<td><asp:ListBox id="lstBuild" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRelease" runat="server">Release</asp:Label></td>
		<td><asp:ListBox id="lstRelease" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFrequency" runat="server">Frequency</asp:Label></td>
		<td><asp:ListBox id="lstFrequency" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblAssignedTo" runat="server">Assigned to</asp:Label></td>
		<td><asp:ListBox id="lstAssignedTo" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPlatform" runat="server">Platform</asp:Label></td>
		<td><asp:ListBox id="lstPlatform" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblModule" runat="server">Module</asp:Label></td>
		<td><asp:ListBox id="lstModule" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblIssueType" runat="server">Issue type</asp:Label></td>
		<td><asp:ListBox id="lstIssueType" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRequirementType" runat="server">Requirement type</asp:Label></td>
		<td><asp:ListBox id="lstRequirementType" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTestType" runat="server">Test type</asp:Label></td>
		<td><asp:ListBox id="lstTestType" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFilterName" runat="server">Filter name</asp:Label></td>
		<td><asp:TextBox id="txtFilterName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
