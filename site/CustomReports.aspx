<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.CustomReports" %>
<table class="dialog" cellpadding="4" cellspacing="0">
	<tr>
		<td id="dialogcaption" class="dialogcaption" colspan="2" runat="server"></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblReportType" runat="server">Report type</asp:Label></td>
		<td>
			<asp:RadioButtonList id="rdoReportType" runat="server" RepeatDirection="Horizontal" AutoPostBack="True" OnSelectedIndexChanged="rdoReportType_SelectedIndexChanged">
				<asp:ListItem Value="0" Selected="True">Current state</asp:ListItem>
				<asp:ListItem Value="1">History</asp:ListItem>
			</asp:RadioButtonList>
		</td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblHistoryFrequency" runat="server">History frequency</asp:Label></td>
		<td>
			<asp:RadioButtonList id="rdoHistoryFrequency" runat="server" RepeatDirection="Horizontal">
				<asp:ListItem Value="0" Selected="True">Daily</asp:ListItem>
				<asp:ListItem Value="1">Weekly</asp:ListItem>
				<asp:ListItem Value="2">Monthly</asp:ListItem>
			</asp:RadioButtonList>
		</td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblGraphType" runat="server">Graph type</asp:Label></td>
		<td>
			<asp:RadioButtonList id="rdoGraphType" runat="server" RepeatDirection="Horizontal">
				<asp:ListItem Value="0" Selected="True">Line graph</asp:ListItem>
				<asp:ListItem Value="1">Bar graph</asp:ListItem>
				<asp:ListItem Value="2">Pie chart</asp:ListItem>
			</asp:RadioButtonList>
		</td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblVertical" runat="server">Vertical</asp:Label></td>
		<td><asp:DropDownList id="cmbVertical" runat="server" Width="300px" AutoPostBack="True" OnSelectedIndexChanged="cmbVertical_SelectedIndexChanged"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblHorizontal" runat="server">Horizontal</asp:Label></td>
		<td><asp:DropDownList id="cmbHorizontal" runat="server" Width="300px"></asp:DropDownList></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblStatus" runat="server">Status</asp:Label></td>
		<td><asp:ListBox id="lstStatus" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblAssignedTo" runat="server">Assigned to</asp:Label></td>
		<td><asp:ListBox id="lstAssignedTo" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblSeverity" runat="server">Severity</asp:Label></td>
		<td><asp:ListBox id="lstSeverity" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblReporter" runat="server">Reporter</asp:Label></td>
		<td><asp:ListBox id="lstReporter" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblBuild" runat="server">Build</asp:Label></td>
		<td><asp:ListBox id="lstBuild" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblRelease" runat="server">Release</asp:Label></td>
		<td><asp:ListBox id="lstRelease" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblFrequency" runat="server">Frequency</asp:Label></td>
		<td><asp:ListBox id="lstFrequency" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPriority" runat="server">Priority</asp:Label></td>
		<td><asp:ListBox id="lstPriority" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblPlatform" runat="server">Platform</asp:Label></td>
		<td><asp:ListBox id="lstPlatform" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblModule" runat="server">Module</asp:Label></td>
		<td><asp:ListBox id="lstModule" runat="server" Width="300px" Rows="4" SelectionMode="Multiple"></asp:ListBox></td>
	</tr>
	<tr>
		<td class="label"><asp:Label id="lblTimeRange" runat="server">Time range</asp:Label></td>
		<td>
			<asp:TextBox id="txtStartTime" runat="server" Width="110px"></asp:TextBox>
			<img id="imgStart" src="resources/calendar.gif" alt="" runat="server">
			<asp:Label id="lblTo" runat="server">to</asp:Label>
			<asp:TextBox id="txtEndTime" runat="server" Width="110px"></asp:TextBox>
			<img id="imgEnd" src="resources/calendar.gif" alt="" runat="server">
		</td>
	</tr>
	<tr>
		<td class="buttons" colspan="2"><asp:Button id="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click"></asp:Button></td>
	</tr>
</table>
