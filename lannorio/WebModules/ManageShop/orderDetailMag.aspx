<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.orderDetailMag" AutoEventWireup="false" %>
<html>
<head><title>订单明细</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>订单明细</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
<Columns>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="Remove" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="商品编号"><ItemTemplate><asp:Label id="GoodsID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"GoodsID") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="productName" HeaderText="商品名称"></asp:BoundColumn>
<asp:BoundColumn DataField="UnitCost" HeaderText="单价" DataFormatString="{0:c}"></asp:BoundColumn>
<asp:BoundColumn DataField="Quantity" HeaderText="数量"></asp:BoundColumn>
<asp:BoundColumn DataField="ExtendedAmount" HeaderText="小计" DataFormatString="{0:c}"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="买家"><ItemTemplate><a href='orderDetailMag2.aspx?userid=<%# DataBinder.Eval(Container.DataItem,"UserID") %>'>联系买家</a></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<input type="submit" id="Button1" runat="server" value="删除选中的商品">
<p><a href="OrderMag.aspx">返回订单列表</a></p>
</form>
</body>
</html>
