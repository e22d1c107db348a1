<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.ViewClientItem" %>
<table width="100%" cellpadding="4" cellspacing="0">
	<tr>
		<td id="outerCell" valign="top" runat="server"></td>
	</tr>
</table>
