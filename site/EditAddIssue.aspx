<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddIssue" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td><asp:TextBox id="txtName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblStatus" runat="server">Status</asp:Label></td>
		<td><asp:Label id="txtStatus" runat="server"></asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblType" runat="server">Type</asp:Label></td>
		<td><asp:DropDownList id="cmbType" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblAssignedTo" runat="server">Assigned to</asp:Label></td>
		<td><asp:Label id="txtAssignedTo" runat="server"></asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPlatform" runat="server">Platform</asp:Label></td>
		<td><asp:DropDownList id="cmbPlatform" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblReporter" runat="server">Reporter</asp:Label></td>
		<td><asp:Label id="txtReporter" runat="server"></asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSeverity" runat="server">Severity</asp:Label></td>
		<td><asp:DropDownList id="cmbSeverity" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPriority" runat="server">Priority</asp:Label></td>
		<td><asp:DropDownList id="cmbPriority" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblBuild" runat="server">Build</asp:Label></td>
		<td><asp:DropDownList id="cmbBuild" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRelease" runat="server">Release</asp:Label></td>
		<td><asp:DropDownList id="cmbRelease" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFrequency" runat="server">Frequency</asp:Label></td>
		<td><asp:DropDownList id="cmbFrequency" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblModule" runat="server">Module</asp:Label></td>
		<td><asp:DropDownList id="cmbModule" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblStepsToReproduce" runat="server">Steps to reproduce</asp:Label></td>
		<td><asp:TextBox id="txtStepsToRep" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblConfigurationDescription" runat="server">Configuration</asp:Label></td>
		<td><asp:TextBox id="txtConfigDesc" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblDescription" runat="server">Description</asp:Label></td>
		<td><asp:TextBox id="txtDesc" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
