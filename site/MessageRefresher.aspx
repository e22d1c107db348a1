<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.MessageRefresher" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" runat="server"></td>
	</tr>
</table>
