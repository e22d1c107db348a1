<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.OpenProject" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" runat="server"></td>
	</tr>
	<tr>
		<td>
			<asp:DataList id="dlProjects" runat="server" CellPadding="4">
				<ItemTemplate>
					<asp:HyperLink id="lblProject" runat="server" ImageUrl="resources/open-project.gif"></asp:HyperLink>
					<asp:HyperLink id="lblProjectName" runat="server"></asp:HyperLink>
				</ItemTemplate>
			</asp:DataList>
		</td>
	</tr>
</table>
