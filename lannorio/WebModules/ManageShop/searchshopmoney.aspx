<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.searchshopMoney" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>查询余额</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<h3>查询余额</h3>
<p>您的店铺余额：<asp:Label id="Label1" runat="server"></asp:Label></p>
<p><asp:Label id="Label4" runat="server">还可使用：</asp:Label><asp:Label id="Label2" runat="server"></asp:Label></p>
<p><asp:Label id="Label3" runat="server" Visible="false" ForeColor="Red">您的余额不足，请尽快充值（每天扣费0.3元）。</asp:Label></p>
<p><a href="chongzhiinstrution.htm">充值说明</a></p>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
