<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.DeleteProject" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td class="label"><asp:Label id="lblSelectProject" runat="server">Project</asp:Label></td>
		<td><asp:DropDownList id="cmbProjects" runat="server" Width="300px" OnSelectedIndexChanged="cmbProjects_SelectedIndexChanged"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnDeleteProject" runat="server" Text="Delete project" OnClick="btnDeleteProject_Click"></asp:Button></td>
	</tr>
</table>
