<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.AdminMsg" AutoEventWireup="false" %>
<html>
<head><title>店主留言</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label1" runat="server">店主留言</asp:Label></h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="Remove" runat="server"></asp:CheckBox><asp:Label id="Msgid" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="shopername" HeaderText="店主"></asp:BoundColumn><asp:BoundColumn DataField="shopname" HeaderText="店铺"></asp:BoundColumn>
<asp:BoundColumn DataField="msgtime" HeaderText="时间"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="内容"><ItemTemplate><a href='AdminMsgDetail.aspx?msgid=<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'>查看</a></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<asp:Button id="Button2" runat="server" Text="删除选中的留言"></asp:Button>
<a href="mymanage.aspx">管理控制台</a>
</form>
</body>
</html>
