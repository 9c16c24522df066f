<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.findpass2" AutoEventWireup="false" %>
<html>
<head><title>找回密码</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>找回密码 第二步：设置新密码</h3>
<table>
<tr><td>新密码：</td><td><asp:TextBox id="TextBox1" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>确认新密码：</td><td><asp:TextBox id="TextBox2" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="确定"></asp:Button></td></tr>
</table>
<p><a href="ownerlogin.aspx">返回店主登录</a></p>
</form>
</body>
</html>
