<%@ Page language="c#" Inherits="lannorio.WebModules.CheckOut" AutoEventWireup="false" %>
<html>
<head><title>结账</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Header" runat="server">请核对您的订单</asp:Label></h3>
<asp:DataGrid id="MyDataGrid" runat="server" AutoGenerateColumns="False" CellPadding="3">
<Columns>
<asp:BoundColumn DataField="GoodsID" HeaderText="商品编号"></asp:BoundColumn>
<asp:BoundColumn DataField="productName" HeaderText="商品名称"></asp:BoundColumn>
<asp:BoundColumn DataField="shopname" HeaderText="店铺"></asp:BoundColumn>
<asp:BoundColumn DataField="productPrice" HeaderText="单价" DataFormatString="{0:c}"></asp:BoundColumn>
<asp:BoundColumn DataField="GoodsQuantity" HeaderText="数量"></asp:BoundColumn>
<asp:BoundColumn DataField="ExtendedAmount" HeaderText="小计" DataFormatString="{0:c}"></asp:BoundColumn>
</Columns>
</asp:DataGrid>
<p>总计：<asp:Label id="TotalLbl" runat="server"></asp:Label></p>
<p><asp:Label id="Message" runat="server"></asp:Label></p>
<asp:ImageButton id="SubmitBtn" runat="server" AlternateText="提交订单"></asp:ImageButton>
<asp:HyperLink id="BackHyperLink" runat="server" NavigateUrl="ShoppingCart.aspx">返回购物车</asp:HyperLink>
</form>
</body>
</html>
