<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.companymsgMag" AutoEventWireup="false" %>
<html>
<head><title>顾客留言</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label1" runat="server">顾客留言</asp:Label></h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
<Columns>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="Remove" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="编号"><ItemTemplate><asp:Label id="Msgid" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Name" HeaderText="顾客"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="内容"><ItemTemplate><a href='companymsgDetail.aspx?msgid=<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"msg").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="msgtime" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
</Columns>
</asp:DataGrid>
<asp:Button id="Button2" runat="server" Text="删除选中的留言"></asp:Button>
<p><a href="ownermanage.aspx">返回管理首页</a></p>
</form>
</body>
</html>
