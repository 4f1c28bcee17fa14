<%@ Application Language="C#" Inherits="StrokeProtocolV2.Global" %>
