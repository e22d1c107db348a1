<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditPermissions" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblGroup" runat="server">Group</asp:Label></td>
		<td><asp:DropDownList id="cmbGroups" runat="server" Width="250px" AutoPostBack="True" OnSelectedIndexChanged="cmbGroups_SelectedIndexChanged"></asp:DropDownList></td>
	</tr>
	<tr>
		<td colspan="2">
			<table id="tblObject" width="100%" cellpadding="3" cellspacing="0" runat="server">
				<tr>
					<td><asp:Label id="lblObject" runat="server" CssClass="heading">Object</asp:Label></td>
					<td><asp:Label id="lblRead" runat="server" CssClass="heading">Read</asp:Label></td>
					<td><asp:Label id="lblWrite" runat="server" CssClass="heading">Write</asp:Label></td>
				</tr>
			</table>
		</td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
