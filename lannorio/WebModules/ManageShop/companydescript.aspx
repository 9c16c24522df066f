<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.companydescript" AutoEventWireup="false" %>
<html>
<head><title>公司简介</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>公司简介</h3>
<textarea id="TEXTAREA1" runat="server" rows="12" cols="60"></textarea><br>
<input type="submit" id="Button1" runat="server" value="更新">
<a href="ownermanage.aspx">返回</a>
</form>
</body>
</html>
