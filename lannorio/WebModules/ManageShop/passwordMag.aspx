<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.passwordMag" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>修改密码</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<h3>修改密码</h3>
<table>
<tr><td>旧密码：</td><td><asp:TextBox id="TextBox1" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>新密码：</td><td><asp:TextBox id="TextBox2" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>确认新密码：</td><td><asp:TextBox id="TextBox3" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td></td><td><input type="submit" id="Button1" value="修改密码" runat="server"></td></tr>
</table>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
