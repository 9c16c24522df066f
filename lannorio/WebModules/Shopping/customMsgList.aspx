<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.customMsgList" AutoEventWireup="false" %>
<html>
<head><title>我的短信</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>商家发来的短信</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="3">
<Columns>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="Remove1" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="编号"><ItemTemplate><asp:Label id="Msgid1" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="shopname" HeaderText="店铺"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="内容"><ItemTemplate><a href='customMsgDetail.aspx?msgid=<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"msg").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="msgtime" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
</Columns>
</asp:DataGrid>
<asp:Button id="Button2" runat="server" Text="删除选中的商家短信"></asp:Button>
<h3>会员发来的短信</h3>
<asp:DataGrid id="Datagrid2" runat="server" AutoGenerateColumns="False" CellPadding="3">
<Columns>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="Remove2" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="编号"><ItemTemplate><asp:Label id="Msgid2" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'></asp:Label></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Name" HeaderText="会员"></asp:BoundColumn>
<asp:BoundColumn DataField="title" HeaderText="主题"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="内容"><ItemTemplate><a href='customMsgDetail2.aspx?msgid=<%# DataBinder.Eval(Container.DataItem,"Msgid") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"msg").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="msgtime" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
</Columns>
</asp:DataGrid>
<asp:Button id="Button1" runat="server" Text="删除选中的会员短信"></asp:Button>
<p><a href="changecustomdetail.aspx">修改联系方式</a></p>
</form>
</body>
</html>
