<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Examination1.ascx.cs" Inherits="StrokeProtocolV2.Examination1" %>
<asp:HiddenField ID="hfDateFormat" runat="server" Value="yyyy-MM-dd" />
<asp:HiddenField ID="hfToLocalTime" runat="server" />
<asp:Panel ID="pnlRead" runat="server">
    <div>BP: <asp:Label ID="lblVSBP" runat="server" /></div>
    <div>Pulse: <asp:Label ID="lblVSPulse" runat="server" /></div>
    <div>Temperature: <asp:Label ID="lblVSTemp" runat="server" /></div>
    <div>Other neuro findings: <asp:Label ID="lblONF" runat="server" /></div>
    <div>Cardiac exam: <asp:Label ID="lblCardiacExam" runat="server" /> <asp:Label ID="lblCardiacExamInfo" runat="server" /></div>
    <div>Recent bruising/trauma: <asp:Label ID="lblRBT" runat="server" /></div>
    <div>Other relevant findings: <asp:Label ID="lblORF" runat="server" /></div>
</asp:Panel>
<asp:Panel ID="pnlEdit" runat="server">
    <lz:FormInputField ID="fldVS" runat="server">BP: <asp:TextBox ID="txtVSBP" runat="server" /></lz:FormInputField>
    <lz:FormInputField ID="fldVSPulse" runat="server">Pulse: <asp:TextBox ID="txtVSPulse" runat="server" /></lz:FormInputField>
    <lz:FormInputField ID="fldVSTemp" runat="server">Temperature: <asp:TextBox ID="txtVSTemp" runat="server" /></lz:FormInputField>
    <lz:FormInputField ID="fldONF" runat="server">Other neuro findings: <asp:TextBox ID="txtONF" runat="server" /></lz:FormInputField>
    <lz:FormInputField ID="fldCE" runat="server">Cardiac exam:
        <asp:RadioButton ID="rbCENormal" runat="server" GroupName="CE" Text="Normal" />
        <asp:RadioButton ID="rbCEAbnormal" runat="server" GroupName="CE" Text="Abnormal" />
        <asp:TextBox ID="txtCEExplain" runat="server" /></lz:FormInputField>
    <lz:FormInputField ID="fldRBT" runat="server">Recent bruising/trauma:
        <asp:RadioButton ID="rbRBTPresent" runat="server" GroupName="RBT" Text="Present" />
        <asp:RadioButton ID="rbRBTAbsent" runat="server" GroupName="RBT" Text="Absent" /></lz:FormInputField>
    <lz:FormInputField ID="fldORF" runat="server">Other relevant findings: <asp:TextBox ID="txtORF" runat="server" /></lz:FormInputField>
</asp:Panel>
