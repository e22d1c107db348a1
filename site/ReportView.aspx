<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.ReportView" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
	<head>
		<title>Report</title>
		<link href="vManage.css" type="text/css" rel="stylesheet">
	</head>
	<body>
		<img id="imgGraph" alt="" runat="server">
	</body>
</html>
