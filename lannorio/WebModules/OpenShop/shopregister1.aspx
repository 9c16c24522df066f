<%@ Page language="c#" Inherits="lannorio.WebModules.OpenShop.shopregister1" AutoEventWireup="false" %>
<html>
<head><title>开店申请 第一步</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>开店申请 第一步：用户名</h3>
<table>
<tr><td>用户名：</td><td><input type="text" id="name" runat="server"></td></tr>
<tr><td>用户类型：</td><td><select id="Select1" runat="server"><option value="个人">个人</option><option value="企业">企业</option></select></td></tr>
<tr><td>使用方式：</td><td><select id="Select2" runat="server"><option value="免费试用">免费试用（7天）</option><option value="充值使用">充值使用</option></select></td></tr>
<tr><td>认证码：</td><td><asp:Label id="Label1" runat="server"></asp:Label></td></tr>
<tr><td>请输入认证码：</td><td><input type="text" id="textfield322" runat="server"></td></tr>
<tr><td></td><td><input type="submit" id="Submit1" value="下一步" runat="server"></td></tr>
</table>
</form>
</body>
</html>
