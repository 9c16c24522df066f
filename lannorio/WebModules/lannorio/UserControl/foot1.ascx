<%@ Control language="c#" Inherits="lannorio.UserControl.foot1" AutoEventWireup="false" %>
<hr>
<p align="center"><a href="Shopping/Register.aspx">会员注册</a> | <a href="Shopping/ShoppingCart.aspx">购物车</a> | <a href="OpenShop/shopregister1.aspx">我要开店</a> | <a href="ManageShop/ownerlogin.aspx">店主登录</a><br>
Copyright &copy; lannorio 网上商城</p>
