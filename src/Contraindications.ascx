<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Contraindications.ascx.cs" Inherits="StrokeProtocolV2.Contraindications1" %>
<asp:HiddenField ID="hfDateFormat" runat="server" Value="yyyy-MM-dd" />
<asp:HiddenField ID="hfToLocalTime" runat="server" />
<asp:Panel ID="pnlRead" runat="server">
    <div>Inclusion criteria: <asp:Label ID="lblThrombInclusion" runat="server" /></div>
    <div>Absolute exclusion criteria: <asp:Label ID="lblThromAbsExclusion" runat="server" /></div>
    <div>Relative exclusion criteria: <asp:Label ID="lblThrombRelExlusion" runat="server" /></div>
    <div>Endovascular therapy inclusion: <asp:Label ID="lblThromEndoInclusion" runat="server" /></div>
    <div>Other: <asp:Label ID="lblOtherContra" runat="server" /></div>
</asp:Panel>
<asp:Panel ID="pnlEdit" runat="server">
    <fieldset><legend>Inclusion criteria</legend>
        <asp:CheckBox ID="chkAISC" runat="server" Text="AISC" /><br />
        <asp:CheckBox ID="chk18YearsOrOlder" runat="server" Text="18 years or older" /><br />
        <asp:CheckBox ID="chkLastKnownWell" runat="server" Text="Last known well" /><br />
    </fieldset>
    <fieldset><legend>Absolute exclusion criteria</legend>
        <asp:CheckBox ID="chkIncreasedRisk" runat="server" Text="Increased risk" /><br />
        <asp:CheckBox ID="chkBrainHemorrhage" runat="server" Text="Brain hemorrhage" /><br />
    </fieldset>
    <fieldset><legend>Relative exclusion criteria</legend>
        <asp:CheckBox ID="chkIntracranHemHist" runat="server" Text="Intracranial hemorrhage history" /><br />
        <asp:CheckBox ID="chkSeriousTrauma" runat="server" Text="Serious trauma" /><br />
        <asp:CheckBox ID="chkMajorSurgery" runat="server" Text="Major surgery" /><br />
        <asp:CheckBox ID="chkArterPunctLastSevenDays" runat="server" Text="Arterial puncture in the last seven days" /><br />
        <asp:CheckBox ID="chkSubArchnoidHem" runat="server" Text="Subarachnoid hemorrhage" /><br />
        <asp:CheckBox ID="chkEntirelyNonIschemic" runat="server" Text="Entirely non-ischemic" /><br />
        <asp:CheckBox ID="chkHypertenToAggressHyperacute" runat="server" Text="Hypertension needing aggressive hyperacute treatment" /><br />
        <asp:CheckBox ID="chkGL" runat="server" Text="Glucose" /><br />
        <asp:CheckBox ID="chkElevatedActivatedPTT" runat="server" Text="Elevated activated PTT" /><br />
        <asp:CheckBox ID="chkINR" runat="server" Text="INR" /><br />
        <asp:CheckBox ID="chkPlateletesBelowHundThou" runat="server" Text="Platelets below 100 000" /><br />
        <asp:CheckBox ID="chkCTExtensiveEarlyInfract" runat="server" Text="CT extensive early infarct" /><br />
    </fieldset>
    <fieldset><legend>Endovascular therapy inclusion</legend>
        <asp:CheckBox ID="chkEndoAISC" runat="server" Text="AISC" /><br />
        <asp:CheckBox ID="chkEndo18YearsOrOlder" runat="server" Text="18 years or older" /><br />
        <asp:CheckBox ID="chkEndoCTALarge" runat="server" Text="CTA large vessel occlusion" /><br />
        <asp:CheckBox ID="chkEndoLastKnownWell" runat="server" Text="Last known well" /><br />
    </fieldset>
    <lz:FormInputField ID="fldCTTOther" runat="server">Other: <asp:TextBox ID="txtCTTOther" runat="server" /></lz:FormInputField>
</asp:Panel>
