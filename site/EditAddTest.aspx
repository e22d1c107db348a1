<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddTest" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td><asp:TextBox id="txtName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblType" runat="server">Type</asp:Label></td>
		<td><asp:DropDownList id="cmbType" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblStatus" runat="server">Status</asp:Label></td>
		<td><asp:DropDownList id="cmbStatus" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPriority" runat="server">Priority</asp:Label></td>
		<td><asp:DropDownList id="cmbPriority" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblScriptFilePath" runat="server">Script file path</asp:Label></td>
		<td><asp:TextBox id="txtScriptPath" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFunctionality" runat="server">Functionality</asp:Label></td>
		<td><asp:TextBox id="txtFunctionality" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblShouldIterate" runat="server">Should iterate</asp:Label></td>
		<td><asp:DropDownList id="cmbShouldIterate" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRisk" runat="server">Risk</asp:Label></td>
		<td><asp:TextBox id="txtRisk" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblDescription" runat="server">Description</asp:Label></td>
		<td><asp:TextBox id="txtDesc" runat="server" Width="300px" TextMode="MultiLine" Rows="4"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
