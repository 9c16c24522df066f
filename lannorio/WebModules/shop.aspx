<%@ Page language="c#" Inherits="lannorio.WebModules.custemMsgDetail" AutoEventWireup="false" %>
<html>
<head><title>求购信息</title></head>
<body>
<h3>求购信息</h3>
<table>
<tr><td>标题：</td><td><div id="DIV1" runat="server"></div></td></tr>
<tr><td>发布时间：</td><td><div id="DIV2" runat="server"></div></td></tr>
<tr><td>内容：</td><td><textarea id="TEXTAREA1" runat="server" rows="8" cols="50" readonly></textarea></td></tr>
</table>
<p><a href="sendMsgto.aspx?msgid=<%= msgid %>" target="_blank">给发布者发信息</a></p>
</body>
</html>
