<%@ Page language="c#" Inherits="lannorio.WebModules.myWebleft" AutoEventWireup="false" %>
<html>
<head><title>商品种类</title></head>
<body id="body1" runat="server">
<form id="Form1" method="post" runat="server">
<h4>会员登录</h4>
<div id="DIV1" runat="server"></div>
<div id="DIV2" runat="server"></div>
<img id="IMG1" runat="server" src="images/blank.gif" alt="" />
用户名：<input type="text" id="Text1" runat="server" /><br />
密码：<input type="password" id="Password1" runat="server" /><br />
<input type="image" id="Image1" runat="server" alt="登录" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="Text1" ErrorMessage="请输入用户名" Display="None"></asp:RequiredFieldValidator>
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="Password1" ErrorMessage="请输入密码" Display="None"></asp:RequiredFieldValidator>
<asp:ValidationSummary id="ValidationSummary1" runat="server"></asp:ValidationSummary>
<asp:Label id="Message" runat="server" ForeColor="Red"></asp:Label>
<a href="Shopping/Register.aspx">新会员注册</a>
<asp:Label id="Label1" runat="server" Visible="false"><a href="Shopping/ShoppingCart.aspx">我的购物车</a> <a href="Shopping/customMsgList.aspx">我的短信</a> <a href="Shopping/changecustomdetail.aspx">修改联系方式</a></asp:Label>

<h4>商品搜索</h4>
<input type="text" id="keyword" runat="server" />
<select id="selectOrder" runat="server">
<option>数码家电</option><option>电脑软件</option><option>图书音像</option><option>成人用品</option><option>美容美发</option>
<option>服装内衣</option><option>鞋帽箱包</option><option>礼品玩具</option><option>服务行业</option><option>其它商品</option>
</select>
<asp:ImageButton id="search" runat="server" AlternateText="搜索" CausesValidation="false"
 OnClientClick="location.href='Shopping/productsearch.aspx?CurrentPage=1&ss='+encodeURIComponent(document.getElementById('keyword').value)+'&Select1='+encodeURIComponent(document.getElementById('selectOrder').value);return false;"></asp:ImageButton>

<h4>热销商品</h4>
<asp:Repeater id="MostPopularGoodsList" runat="server"><ItemTemplate>
<a href="ShopModules/GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"productid") %>"><%# DataBinder.Eval(Container.DataItem,"productName") %></a><br />
</ItemTemplate></asp:Repeater>

<h4>最新店铺</h4>
<asp:Repeater id="newshoplist" runat="server"><ItemTemplate>
<a href="<%# DataBinder.Eval(Container.DataItem,"shopurl") %>"><%# DataBinder.Eval(Container.DataItem,"shopname") %></a><br />
</ItemTemplate></asp:Repeater>

<h4>店铺导航</h4>
<asp:Repeater id="shoplist" runat="server"><ItemTemplate>
<a href="<%# DataBinder.Eval(Container.DataItem,"shopurl") %>"><%# DataBinder.Eval(Container.DataItem,"shopname") %></a><br />
</ItemTemplate></asp:Repeater>
<asp:Repeater id="goodkindlist" runat="server"></asp:Repeater>
</form>
</body>
</html>
