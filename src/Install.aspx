<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Install.aspx.cs" Inherits="StrokeProtocolV2.Install" %>
<!DOCTYPE html>
<html>
<head><title>Install StrokeProtocolV2</title></head>
<body>
    <form id="form1" runat="server">
        StrokeProtocolV2 is installed.
    </form>
</body>
</html>
