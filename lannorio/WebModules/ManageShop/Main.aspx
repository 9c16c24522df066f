<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.Main" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>店铺地址</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<p>店主：<%= Server.HtmlEncode(username) %></p>
<p>店铺编号：<span id="shopid"><%= shopid %></span></p>
<p>店铺地址：<a id="shopurl" href="<%= shopurl %>"><%= shopurl %></a></p>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
