<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.costemuserinfo" AutoEventWireup="false" %>
<html>
<head><title>会员信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>会员信息</h3>
<p>姓名：<asp:Label id="Label1" runat="server"></asp:Label></p>
<p>联系方式：<br><textarea id="TEXTAREA1" runat="server" rows="5" cols="50"></textarea></p>
<a href="costemuserMag.aspx">返回会员列表</a>
</form>
</body>
</html>
