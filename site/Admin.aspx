<%@ Page language="c#" AutoEventWireup="true" Inherits="qm.WebPages.Admin" %>
