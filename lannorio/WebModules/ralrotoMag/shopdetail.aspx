<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.shopdetail" AutoEventWireup="false" %>
<html>
<head><title>店铺详细信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>店铺详细信息</h3>
<table>
<tr><td>店铺名：</td><td><div id="DIV1" runat="server"></div></td></tr>
<tr><td>类型：</td><td><div id="DIV2" runat="server"></div></td></tr>
<tr><td>开店日期：</td><td><div id="DIV3" runat="server"></div></td></tr>
<tr><td>联系人：</td><td><div id="DIV4" runat="server"></div></td></tr>
<tr><td>电子邮件：</td><td><div id="DIV5" runat="server"></div></td></tr>
<tr><td>电话：</td><td><div id="DIV6" runat="server"></div></td></tr>
<tr><td>省份：</td><td><div id="DIV7" runat="server"></div></td></tr>
</table>
<asp:LinkButton id="LinkButton1" runat="server">返回</asp:LinkButton>
</form>
</body>
</html>
