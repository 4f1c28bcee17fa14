<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="default.aspx.cs" Inherits="StrokeProtocolV2._default" %>
<%@ Register Src="~/Contraindications.ascx" TagPrefix="uc" TagName="Contraindications" %>
<%@ Register Src="~/Examination1.ascx" TagPrefix="uc" TagName="Examination" %>
<%@ Register Src="~/Thrombolysis1.ascx" TagPrefix="uc" TagName="Thrombolysis" %>
<!DOCTYPE html>
<html>
<head><title>Stroke Protocol</title></head>
<body>
    <form id="form1" runat="server">
        <table><tr><td class="tdThrombolysisStatus">Thrombolysis: <span class="lblThrombolysisStatus"></span>
            <span class="lblSinceSeenWell"></span> <span class="lblSinceEDArrival"></span></td></tr></table>
        <asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
        <h2>Contraindications</h2>
        <uc:Contraindications ID="Contraindications1" runat="server" />
        <h2>Examination</h2>
        <uc:Examination ID="Examination1" runat="server" />
        <h2>Thrombolysis</h2>
        <uc:Thrombolysis ID="Thrombolysis1" runat="server" />
    </form>
</body>
</html>
