<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.productMag" AutoEventWireup="false" %>
<html>
<head><title>商品管理</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3>商品管理</h3>
<asp:DataGrid id="NewsGrid" runat="server" AutoGenerateColumns="false" DataKeyField="productid" AllowPaging="true" PageSize="5"
 OnPageIndexChanged="NewsGrid_PageChanged" OnEditCommand="NewsGrid_Edit" OnCancelCommand="NewsGrid_CancelEdit"
 OnUpdateCommand="NewsGrid_Update" OnDeleteCommand="NewsGrid_Delete" OnSelectedIndexChanged="NewsGrid_SelectionChanged"
 CellPadding="3" SelectedItemStyle-BackColor="#FFFFCC" PagerStyle-Mode="NumericPages">
<Columns>
<asp:TemplateColumn HeaderText="商品名称">
<ItemTemplate><a href="../ShopModules/GoodsDetails.aspx?GoodsID=<%# DataBinder.Eval(Container.DataItem,"productid") %>"><%# DataBinder.Eval(Container.DataItem,"productName") %></a></ItemTemplate>
<EditItemTemplate><asp:TextBox id="productName" runat="server" MaxLength="20" Text='<%# DataBinder.Eval(Container.DataItem,"productName") %>'></asp:TextBox><br>
<asp:TextBox id="EditBody" runat="server" Columns="30" MaxLength="300" Text='<%# DataBinder.Eval(Container.DataItem,"productDescript") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="价格">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem,"productPrice","{0:F2}") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="Textbox4" runat="server" Columns="8" Text='<%# DataBinder.Eval(Container.DataItem,"productPrice","{0:F2}") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="库存量">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem,"kuchunliang") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="Textbox5" runat="server" Columns="6" MaxLength="10" Text='<%# DataBinder.Eval(Container.DataItem,"kuchunliang") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="图片">
<ItemTemplate><img src="../ShopModules/<%# DataBinder.Eval(Container.DataItem,"imgUrl") %>" width="60" height="60"></ItemTemplate>
<EditItemTemplate><input type="file" id="File2" runat="server"></EditItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn CommandName="Select" Text="描述" ButtonType="PushButton"></asp:ButtonColumn>
<asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" ButtonType="PushButton"></asp:EditCommandColumn>
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton"></asp:ButtonColumn>
</Columns>
</asp:DataGrid>
<asp:Label id="NewsPreview" runat="server" Visible="false"></asp:Label>
<asp:Table id="TableAddNews" runat="server">
<asp:TableRow id="CreateNewRow" runat="server"><asp:TableCell><asp:Button id="Create" runat="server" Text="增加商品" OnClick="Create_Click"></asp:Button></asp:TableCell></asp:TableRow>
<asp:TableRow id="AddNewControlsRow" runat="server" Visible="false"><asp:TableCell>
商品名称：<asp:TextBox id="Textbox1" runat="server" MaxLength="20"></asp:TextBox><br>
商品描述：<asp:TextBox id="NewBody" runat="server" Columns="60" MaxLength="300"></asp:TextBox><br>
价格：<asp:TextBox id="Textbox2" runat="server" Columns="8"></asp:TextBox>
库存量：<asp:TextBox id="Textbox3" runat="server" Columns="6" MaxLength="10"></asp:TextBox><br>
图片：<input type="file" id="File1" runat="server"><br>
<asp:Button id="AddNew" runat="server" Text="添加" OnClick="AddNew_Click"></asp:Button>
<asp:Button id="CancelAddNew" runat="server" Text="取消" OnClick="CancelAddNew_Click"></asp:Button>
</asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell id="AddNewResultCell" runat="server"><asp:Label id="AddNewError" runat="server" Visible="false" ForeColor="Red">添加商品失败！</asp:Label></asp:TableCell></asp:TableRow>
</asp:Table>
<a href="ownermanage.aspx">返回</a>
</form>
</body>
</html>
