<%@ Application Inherits="qm.Global" %>
