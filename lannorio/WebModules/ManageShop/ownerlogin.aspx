<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.ownerlogin" AutoEventWireup="false" %>
<html>
<head><title>店主登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>店主登录</h3>
<table>
<tr><td>用户名：</td><td><asp:TextBox id="Username" runat="server"></asp:TextBox></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="Password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>认证码：</td><td><asp:Label id="Label2" runat="server"></asp:Label></td></tr>
<tr><td>请输入认证码：</td><td><asp:TextBox id="VerifyCode" runat="server"></asp:TextBox></td></tr>
<tr><td></td><td><asp:Button id="myButton2" runat="server" Text="登录"></asp:Button></td></tr>
</table>
<p><asp:LinkButton id="LinkButton1" runat="server">忘记密码？</asp:LinkButton>
<asp:LinkButton id="LinkButton2" runat="server">充值说明</asp:LinkButton>
<a href="../OpenShop/shopregister1.aspx">我要开店</a></p>
</form>
</body>
</html>
