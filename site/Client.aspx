<%@ Page language="c#" AutoEventWireup="true" Inherits="dormetro.WebPages.Client" %>
