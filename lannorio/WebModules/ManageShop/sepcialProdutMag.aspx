<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.sepcialProdutMag" AutoEventWireup="false" %>
<html>
<head><title>特价广告标语</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>特价广告标语</h3>
<input type="text" id="Text3" runat="server" maxlength="20" size="40">
<input type="submit" id="Button1" runat="server" value="更新">
<a href="ownermanage.aspx">返回</a>
</form>
</body>
</html>
