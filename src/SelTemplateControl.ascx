<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SelTemplateControl.ascx.cs" Inherits="StrokeProtocolV2.SelTemplateControl" %>
<a id="hrefSelectFromTemplates" runat="server">Select from templates</a>
<a id="hrefSaveTemplate" runat="server">Save as template</a>
