<%@ Control language="c#" Inherits="lannorio.WebModules.ManageShop.head2" AutoEventWireup="false" %>
<h2>店铺管理控制台</h2>
<p>
<a href="ownermanage.aspx">控制台首页</a> |
<a href="Main.aspx">店铺地址</a> |
<a href="Moduleselect.aspx">选择模板</a> |
<a href="companydescript.aspx">公司简介</a> |
<a href="companyzhaopin.aspx">公司招聘</a> |
<a href="companyimgMag.aspx">店铺图片</a> |
<a href="shopimgAdMag.aspx">图片广告</a> |
<a href="sepcialProdutMag.aspx">特价商品</a> |
<a href="setbackcolor.aspx">背景颜色</a> |
<a href="productMag.aspx">商品管理</a> |
<a href="OrderMag.aspx">订单管理</a> |
<a href="companymsgMag.aspx">留言管理</a> |
<a href="passwordMag.aspx">修改密码</a> |
<a href="passwordprotect.aspx">密码保护</a> |
<a href="searchshopmoney.aspx">查询余额</a> |
<a href="SendMsgtoAdmin.aspx">给管理员留言</a> |
<a href="loginout.aspx">退出登录</a>
</p>
<hr>
