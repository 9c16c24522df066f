<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.Adminnopayshop" AutoEventWireup="false" %>
<html>
<head><title>试用期已过或余额不足的店铺</title></head>
<body>
<h3>试用期已过或余额不足的店铺</h3>
<table border="1">
<tr><th>编号</th><th>用户名</th><th>店铺名</th><th>类别</th><th>充值日期</th><th></th><th></th></tr>
<asp:Repeater id="Repeater" runat="server"><ItemTemplate>
<tr><td><%# DataBinder.Eval(Container.DataItem,"id") %></td><td><%# DataBinder.Eval(Container.DataItem,"username") %></td><td><%# DataBinder.Eval(Container.DataItem,"shopname") %></td><td><%# DataBinder.Eval(Container.DataItem,"shopkind") %></td><td><%# DataBinder.Eval(Container.DataItem,"MoneyDate") %></td>
<td><a href="shopdetail.aspx?id=<%# DataBinder.Eval(Container.DataItem,"id") %>">详细</a></td><td><a href="deleteshop2.aspx?id=<%# DataBinder.Eval(Container.DataItem,"id") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <asp:Label id="LabelRecord" runat="server"></asp:Label> 条，第 <asp:Label id="LabelRow" runat="server"></asp:Label> / <asp:Label id="LabelPage" runat="server"></asp:Label> 页
<asp:HyperLink id="HLFistPage" runat="server">首页</asp:HyperLink>
<asp:HyperLink id="HLPrevPage" runat="server">上一页</asp:HyperLink>
<asp:HyperLink id="HLNextPage" runat="server">下一页</asp:HyperLink>
<asp:HyperLink id="HLEndPage" runat="server">尾页</asp:HyperLink></p>
<a href="mymanage.aspx">管理控制台</a>
</body>
</html>
