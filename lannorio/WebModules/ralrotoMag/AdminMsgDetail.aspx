<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.AdminMsgDetail" AutoEventWireup="false" %>
<html>
<head><title>留言内容</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>留言内容</h3>
<p>店主：<asp:Label id="Label1" runat="server"></asp:Label></p>
<textarea id="TEXTAREA1" runat="server" rows="8" cols="60"></textarea><br>
<input type="submit" id="Button4" runat="server" value="返回">
</form>
</body>
</html>
