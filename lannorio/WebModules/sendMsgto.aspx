<%@ Page language="c#" Inherits="lannorio.WebModules.sendMsgtoqiugou" AutoEventWireup="false" %>
<html>
<head><title>给求购信息的发布者发信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>给求购信息的发布者发信息</h3>
<textarea id="Content" runat="server" rows="8" cols="50"></textarea><br>
<input type="submit" id="Send" runat="server" value="发送">
<p>请先在商品分类页面登录后再发送。</p>
</form>
</body>
</html>
