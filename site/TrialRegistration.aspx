<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.TrialRegistration" %>
<table class="dialog" align="center" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblStep1" runat="server" CssClass="heading">Step 1: request an evaluation key</asp:Label></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblGetKey" runat="server">Fill in the form to receive an evaluation key by e-mail.</asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFirstName" runat="server">First name</asp:Label></td>
		<td><asp:TextBox id="txtFirstName" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblLastName" runat="server">Last name</asp:Label></td>
		<td><asp:TextBox id="txtLastName" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblCompany" runat="server">Company</asp:Label></td>
		<td><asp:TextBox id="txtCompany" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblEmail" runat="server">E-mail</asp:Label></td>
		<td><asp:TextBox id="txtEmail" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPhoneOptional" runat="server">Phone (optional)</asp:Label></td>
		<td><asp:TextBox id="txtPhoneOptional" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnRequestKey" runat="server" Text="Request key" OnClick="btnRequestKey_Click"></asp:Button></td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label id="lblStep2" runat="server" CssClass="heading">Step 2: apply the evaluation key</asp:Label></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblEvaluationKey" runat="server">Evaluation key</asp:Label></td>
		<td><asp:TextBox id="txtEvaluationKey" runat="server" Width="250px"></asp:TextBox></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:CheckBox id="chkOffline" runat="server" Text="Register offline"></asp:CheckBox></td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnApplyKey" runat="server" Text="Apply key" OnClick="btnApplyKey_Click"></asp:Button></td>
	</tr>
</table>
