<%@ Page language="c#" Inherits="lannorio.WebModules.myWebmain" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="lannorio/UserControl/head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot1" Src="lannorio/UserControl/foot1.ascx" %>
<html>
<head><title>商品分类</title></head>
<body id="body1" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<table width="760" align="center"><tr valign="top"><td width="280">
<h4>求购信息</h4>
<asp:Repeater id="custemMsgDetail" runat="server"><ItemTemplate>
<a href="shop.aspx?msgid=<%# DataBinder.Eval(Container.DataItem,"msgid") %>"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"title").ToString()) %></a> <%# DataBinder.Eval(Container.DataItem,"msgtime","{0:yyyy-MM-dd}") %><br>
</ItemTemplate></asp:Repeater>
<p><a href="sendnewMsg.aspx?shopkind=<%= myshopkind %>" target="_blank">发布求购信息</a></p>
<p><a href="shopright.aspx?shopkind=<%= myshopkind %>">本类店铺和热销商品</a></p>
<h4>特价商品</h4>
<asp:Repeater id="newproductlist" runat="server"><ItemTemplate>
<a href="<%# DataBinder.Eval(Container.DataItem,"shopurl") %>"><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"specialadtitle").ToString()) %></a>（<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"shopname").ToString()) %>）<br>
</ItemTemplate></asp:Repeater>
</td><td>
<h4>店铺广告</h4>
<asp:DataList id="MyList" runat="server" RepeatColumns="2"><ItemTemplate>
<a href="<%# DataBinder.Eval(Container.DataItem,"shopurl") %>"><img src="ShopModules/<%# DataBinder.Eval(Container.DataItem,"shopAdimg") %>" width="200" border="0"><br>
<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"shopAdtitle").ToString()) %></a>
</ItemTemplate></asp:DataList>
<h4>最新商品</h4>
<asp:Repeater id="newproductlist2" runat="server"><ItemTemplate>
<a href="ShopModules/GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"productid") %>"><img src="ShopModules/<%# DataBinder.Eval(Container.DataItem,"imgUrl") %>" width="80" border="0"> <%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"productName").ToString()) %></a>
<%# DataBinder.Eval(Container.DataItem,"productPrice","{0:c}") %>（<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"shopname").ToString()) %>）<br>
</ItemTemplate></asp:Repeater>
</td></tr></table>
<uc1:foot1 id="Foot1" runat="server"></uc1:foot1>
</body>
</html>
