<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="requestForConsultation.aspx.cs" Inherits="StrokeProtocolV2.RequestForConsultation" %>
<!DOCTYPE html>
<html>
<head><title>Request for consultation</title></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hCompUTClblNotificationAt" runat="server" />
        <asp:HiddenField ID="hCompUTClblDate" runat="server" />
        <asp:HiddenField ID="hfToLocalTime" runat="server" />
        <asp:HiddenField ID="hfDateFormat" runat="server" Value="yyyy-MM-dd" />
        <div>Notified by: <asp:Label ID="lblNotifiedBy" runat="server" /></div>
        <div>Notified at: <asp:Label ID="lblNotificationAt" runat="server" /></div>
        <div>Referral: <asp:Label ID="lblReferral" runat="server" /></div>
        <div>Consult to: <asp:Label ID="lblConsultTo" runat="server" /></div>
        <div>Author: <asp:Label ID="lblAuthor" runat="server" /></div>
        <div>Date: <asp:Label ID="lblDate" runat="server" /></div>
        <div>Consultation: <asp:Label ID="lblConsultation" runat="server" /></div>
    </form>
</body>
</html>
