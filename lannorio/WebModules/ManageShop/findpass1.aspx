<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.findpass1" AutoEventWireup="false" %>
<html>
<head><title>找回密码</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>找回密码 第一步</h3>
<table>
<tr><td>用户名：</td><td><input type="text" id="Text1" runat="server"></td></tr>
<tr><td>密码提示问题：</td><td><input type="text" id="Text2" runat="server"></td></tr>
<tr><td>问题答案：</td><td><input type="text" id="Text3" runat="server"></td></tr>
<tr><td><asp:Label id="Label1" runat="server">认证码：</asp:Label></td><td><asp:Label id="Label2" runat="server"></asp:Label></td></tr>
<tr><td>请输入认证码：</td><td><asp:TextBox id="TextBox1" runat="server"></asp:TextBox></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="下一步"></asp:Button></td></tr>
</table>
</form>
</body>
</html>
