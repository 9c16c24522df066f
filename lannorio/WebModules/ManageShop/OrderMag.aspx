<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.OrderMag" AutoEventWireup="false" %>
<html>
<head><title>订单管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>订单管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
<Columns>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="delete" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="订单号"><ItemTemplate><asp:Label id="orderid" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"OrderID") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="OrderDate" HeaderText="日期" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="买家"><ItemTemplate><a href='orderDetailMag2.aspx?userid=<%# DataBinder.Eval(Container.DataItem,"UserID") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"Name").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ItemCount" HeaderText="商品种数"></asp:BoundColumn>
<asp:BoundColumn DataField="TotalCost" HeaderText="金额" DataFormatString="{0:c}"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="明细"><ItemTemplate><a href='orderDetailMag.aspx?OrderId=<%# DataBinder.Eval(Container.DataItem,"OrderID") %>'>查看</a></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<input type="submit" id="Button1" runat="server" value="删除选中的订单">
<p><a href="ownermanage.aspx">返回管理首页</a></p>
</form>
</body>
</html>
