<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.ShoppingCart" AutoEventWireup="false" %>
<html>
<head><title>购物车</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>购物车</h3>
<asp:Label id="MyError" runat="server" ForeColor="Red"></asp:Label>
<asp:Panel id="DetailsPanel" runat="server">
<asp:DataGrid id="MyList" runat="server" AutoGenerateColumns="False" DataKeyField="GoodsQuantity" CellPadding="3">
<Columns>
<asp:TemplateColumn HeaderText="商品编号"><ItemTemplate><asp:Label id="GoodsID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"GoodsID") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="商品名称"><ItemTemplate><a href='../ShopModules/GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"GoodsID") %>'><%# DataBinder.Eval(Container.DataItem,"productName") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="shopname" HeaderText="店铺"></asp:BoundColumn>
<asp:BoundColumn DataField="productPrice" HeaderText="单价" DataFormatString="{0:c}"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="数量"><ItemTemplate><asp:TextBox id="GoodsQuantity" runat="server" Columns="4" Text='<%# DataBinder.Eval(Container.DataItem,"GoodsQuantity") %>'></asp:TextBox></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ExtendedAmount" HeaderText="小计" DataFormatString="{0:c}"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="Remove" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<p>总计：<asp:Label id="lblTotal" runat="server"></asp:Label></p>
<asp:ImageButton id="UpdateBtn" runat="server" AlternateText="更新购物车"></asp:ImageButton>
<asp:ImageButton id="CheckoutBtn" runat="server" AlternateText="结账"></asp:ImageButton>
</asp:Panel>
</form>
</body>
</html>
