<%@ Control language="c#" Inherits="lannorio.WebModules.ManageShop.foot2" AutoEventWireup="false" %>
<hr>
<p>lannorio 网上商城 店铺管理</p>
