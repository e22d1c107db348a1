<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditRequirement" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblName" runat="server">Name</asp:Label></td>
		<td><asp:TextBox id="txtRequirementName" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRequirementType" runat="server">Type</asp:Label></td>
		<td><asp:DropDownList id="cmbRequirementType" runat="server" Width="300px"></asp:DropDownList></td>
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
		<td class="label"><asp:Label id="lblDescription" runat="server">Description</asp:Label></td>
		<td><asp:TextBox id="txtRequirementDesc" runat="server" Width="300px" TextMode="MultiLine" Rows="4"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
