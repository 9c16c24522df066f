<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.hjslogin" AutoEventWireup="false" %>
<html>
<head><title>管理员登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>管理员登录</h3>
<table>
<tr><td>用户名：</td><td><asp:TextBox id="Username" runat="server"></asp:TextBox></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="Password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td></td><td><asp:Button id="myButton2" runat="server" Text="登录"></asp:Button></td></tr>
</table>
</form>
</body>
</html>
