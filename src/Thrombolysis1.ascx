<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Thrombolysis1.ascx.cs" Inherits="StrokeProtocolV2.Thrombolysis1" %>
<asp:HiddenField ID="hfDateFormat" runat="server" Value="yyyy-MM-dd" />
<asp:HiddenField ID="hfToLocalTime" runat="server" />
<asp:Panel ID="pnlRead" runat="server">
    <div>Treat: <asp:Label ID="lblTreat" runat="server" /></div>
    <div>Consultation: <asp:Label ID="lblConsultation" runat="server" /></div>
</asp:Panel>
<asp:Panel ID="pnlEdit" runat="server">
    <lz:FormInputField ID="fldTreatments" runat="server">Treatment:
        <asp:RadioButton ID="rbTreat" runat="server" GroupName="Treatment" Text="Treat" />
        <asp:RadioButton ID="rbDontTreat" runat="server" GroupName="Treatment" Text="Do Not Treat" />
        <asp:Label ID="lblScale" runat="server" /></lz:FormInputField>
    <lz:FormInputField ID="fldConsultationBody" runat="server">Consultation:
        <asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" />
        <ajaxToolkit:HtmlEditorExtender ID="heeBody2" runat="server" TargetControlID="txtBody" />
        <a id="hrefSelectFromTemplates2" runat="server">Select from templates</a>
        <a id="hrefSaveTemplate2" runat="server">Save as template</a></lz:FormInputField>
</asp:Panel>
