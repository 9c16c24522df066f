<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.ownermanage" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>店铺管理控制台</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<p>欢迎您，<%= Server.HtmlEncode(Session["shopownername"] as string) %>！请从上面选择要管理的项目，新开的店铺请先<a href="Moduleselect.aspx">选择模板</a>。</p>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
