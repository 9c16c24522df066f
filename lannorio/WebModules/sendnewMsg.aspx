<%@ Page language="c#" Inherits="lannorio.WebModules.sendnewMsg" AutoEventWireup="false" %>
<html>
<head><title>发布求购信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>发布求购信息</h3>
<table>
<tr><td>信息标题：</td><td><input type="text" id="Text1" runat="server" maxlength="25" size="40"></td></tr>
<tr><td>信息内容：</td><td><textarea id="TEXTAREA1" runat="server" rows="8" cols="40"></textarea></td></tr>
<tr><td></td><td><input type="submit" id="Button1" runat="server" value="发布"></td></tr>
</table>
<p>请先在商品分类页面登录后再发布；还不是会员？<a href="Shopping/Register.aspx">注册</a></p>
</form>
</body>
</html>
