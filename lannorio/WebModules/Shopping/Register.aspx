<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.Register" AutoEventWireup="false" %>
<html>
<head><title>会员注册</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>会员注册</h3>
<asp:Label id="MyError" runat="server" ForeColor="Red"></asp:Label>
<table>
<tr><td>用户名：</td><td><asp:TextBox id="UserName" runat="server"></asp:TextBox></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="Password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>确认密码：</td><td><asp:TextBox id="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>姓名：</td><td><asp:TextBox id="Name" runat="server"></asp:TextBox></td></tr>
<tr><td>联系方式：</td><td><asp:TextBox id="contactmethod" runat="server"></asp:TextBox></td></tr>
<tr><td></td><td><asp:ImageButton id="RegisterBtn" runat="server" AlternateText="注册"></asp:ImageButton></td></tr>
</table>
</form>
</body>
</html>
