<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.mymanage" AutoEventWireup="false" %>
<html>
<head><title>管理控制台</title></head>
<body>
<h3>管理控制台</h3>
<ul>
<li><a href="Adminallshoper.aspx">所有店铺</a></li>
<li><a href="Adminnopayshop.aspx">试用期已过或余额不足的店铺</a></li>
<li><a href="costemuserMag.aspx">会员管理</a></li>
<li><a href="AdminMsg.aspx">店主留言</a></li>
</ul>
</body>
</html>
