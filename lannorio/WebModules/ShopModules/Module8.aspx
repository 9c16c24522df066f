<%@ Page language="c#" Inherits="lannorio.WebModules.ShopModules.Module8" AutoEventWireup="false" %>
<html>
<head><title>店铺</title></head>
<body id="body1" runat="server">
<form id="Form1" method="post" runat="server">
<h2 align="center"><%= shopname %></h2>
<table width="760" align="center" cellpadding="6">
<tr valign="top"><td width="200"><img id="IMG1" runat="server" border="0"><br><br><b>给店主留言</b><br><textarea id="TEXTAREA3" runat="server" rows="4" cols="50"></textarea><br>
<input type="submit" id="Button1" runat="server" value="发送留言"></td><td><b>本店商品</b><br><asp:DataList id="MyList" runat="server" RepeatColumns="4" CellPadding="6"><ItemTemplate>
<a href="GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"productid") %>"><img src="<%# DataBinder.Eval(Container.DataItem,"imgUrl") %>" width="100" border="0"><br>
<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"productName").ToString()) %></a><br>
<%# DataBinder.Eval(Container.DataItem,"productPrice","{0:c}") %>
</ItemTemplate></asp:DataList><br><b>店铺介绍</b><br><textarea id="TEXTAREA1" runat="server" rows="6" cols="50" readonly></textarea><br>
<b>招聘信息</b><br><textarea id="TEXTAREA2" runat="server" rows="4" cols="50" readonly></textarea></td></tr>
</table>
</form>
</body>
</html>
