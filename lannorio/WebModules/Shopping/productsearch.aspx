<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.productsearch" AutoEventWireup="false" %>
<html>
<head><title>商品搜索</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table width="760" align="center"><tr><td>
商品：<asp:TextBox id="TextBox1" runat="server"></asp:TextBox>
<asp:DropDownList id="DropDownList1" runat="server">
<asp:ListItem>数码家电</asp:ListItem><asp:ListItem>电脑软件</asp:ListItem><asp:ListItem>图书音像</asp:ListItem><asp:ListItem>成人用品</asp:ListItem><asp:ListItem>美容美发</asp:ListItem><asp:ListItem>服装内衣</asp:ListItem><asp:ListItem>鞋帽箱包</asp:ListItem><asp:ListItem>礼品玩具</asp:ListItem><asp:ListItem>服务行业</asp:ListItem><asp:ListItem>其它商品</asp:ListItem>
</asp:DropDownList>
<input type="image" id="Imagebutton12" runat="server" alt="搜索">
</td></tr>
<tr><td><table cellpadding="6">
<asp:Repeater id="Repeater" runat="server"><ItemTemplate>
<tr><td><a href="../ShopModules/GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"productid") %>"><img src="../ShopModules/<%# DataBinder.Eval(Container.DataItem,"imgUrl") %>" width="80" border="0"></a></td>
<td><a href="../ShopModules/GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"productid") %>"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"productName").ToString()) %></a></td>
<td><%# DataBinder.Eval(Container.DataItem,"productPrice","{0:c}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table></td></tr>
<tr><td>共 <asp:Label id="LabelRecord" runat="server">0</asp:Label> 件商品，第 <asp:Label id="LabelRow" runat="server">0</asp:Label> 页 / 共 <asp:Label id="LabelPage" runat="server">0</asp:Label> 页
<asp:HyperLink id="HLFistPage" runat="server">首页</asp:HyperLink>
<asp:HyperLink id="HLPrevPage" runat="server">上一页</asp:HyperLink>
<asp:HyperLink id="HLNextPage" runat="server">下一页</asp:HyperLink>
<asp:HyperLink id="HLEndPage" runat="server">尾页</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
