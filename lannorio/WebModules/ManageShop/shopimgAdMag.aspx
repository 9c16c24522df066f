<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.shopimgAdMag" AutoEventWireup="false" %>
<html>
<head><title>店铺广告</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3>店铺广告</h3>
<img id="IMG1" runat="server" alt="广告图片"><br>
广告标题：<div id="DIV1" runat="server"></div>
新标题：<input type="text" id="Text1" runat="server" maxlength="15"><br>
新图片：<input type="file" id="File1" runat="server">
<input type="submit" id="Button1" runat="server" value="更新">
<a href="ownermanage.aspx">返回</a>
</form>
</body>
</html>
