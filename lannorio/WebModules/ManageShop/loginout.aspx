<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.loginout" AutoEventWireup="false" %>
<html>
<head><title>退出登录</title></head>
<body>
<p>您已退出店铺管理。</p>
<p><a href="ownerlogin.aspx">重新登录</a></p>
</body>
</html>
