<%@ Page language="c#" Inherits="lannorio.WebModules.ShopModules.GoodsDetails" AutoEventWireup="false" %>
<html>
<head><title>商品详细信息</title></head>
<body>
<table width="600" align="center" cellpadding="6">
<tr><td colspan="2"><h3><asp:Label id="ModelName" runat="server"></asp:Label></h3></td></tr>
<tr valign="top"><td><asp:Image id="GoodsImage" runat="server" Width="200"></asp:Image></td>
<td>价格：<asp:Label id="UnitCost" runat="server"></asp:Label><br><br>
<asp:Label id="desc" runat="server"></asp:Label><br><br>
<asp:HyperLink id="addToCart" runat="server">放入购物车</asp:HyperLink> &nbsp;
<asp:HyperLink id="BackHyperLink" runat="server" NavigateUrl="javascript:history.back()">返回</asp:HyperLink></td></tr>
</table>
</body>
</html>
