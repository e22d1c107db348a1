<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.EditAddTestStep" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblStep" runat="server">Step</asp:Label></td>
		<td><asp:TextBox id="txtStep" runat="server" Width="300px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblAction" runat="server">Action</asp:Label></td>
		<td><asp:TextBox id="txtAction" runat="server" Width="300px" TextMode="MultiLine" Rows="3"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblComments" runat="server">Comments</asp:Label></td>
		<td><asp:TextBox id="txtComment" runat="server" Width="300px" TextMode="MultiLine" Rows="3"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblExpectedResult" runat="server">Expected result</asp:Label></td>
		<td><asp:TextBox id="txtExpectedResult" runat="server" Width="300px" TextMode="MultiLine" Rows="3"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
