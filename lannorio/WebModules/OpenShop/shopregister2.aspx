<%@ Page language="c#" Inherits="lannorio.WebModules.OpenShop.shopregister2" AutoEventWireup="false" %>
<html>
<head><title>开店申请 第二步</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>开店申请 第二步：店铺资料</h3>
<table>
<tr><td>密码：</td><td><input type="password" id="Password1" runat="server"></td></tr>
<tr><td>确认密码：</td><td><input type="password" id="Password2" runat="server"></td></tr>
<tr><td>店铺名称：</td><td><input type="text" id="Text1" runat="server"></td></tr>
<tr><td>店铺类别：</td><td><select id="Select1" runat="server"><option value="数码家电">数码家电</option><option value="电脑软件">电脑软件</option><option value="图书音像">图书音像</option><option value="成人用品">成人用品</option><option value="美容美发">美容美发</option><option value="服装内衣">服装内衣</option><option value="鞋帽箱包">鞋帽箱包</option><option value="礼品玩具">礼品玩具</option><option value="服务行业">服务行业</option><option value="其它商品">其它商品</option></select></td></tr>
<tr><td>所在省份：</td><td><select id="Select2" runat="server"><option value="北京">北京</option><option value="天津">天津</option><option value="上海">上海</option><option value="重庆">重庆</option><option value="河北">河北</option><option value="山西">山西</option><option value="内蒙古">内蒙古</option><option value="辽宁">辽宁</option><option value="吉林">吉林</option><option value="黑龙江">黑龙江</option><option value="江苏">江苏</option><option value="浙江">浙江</option><option value="安徽">安徽</option><option value="福建">福建</option><option value="江西">江西</option><option value="山东">山东</option><option value="河南">河南</option><option value="湖北">湖北</option><option value="湖南">湖南</option><option value="广东">广东</option><option value="广西">广西</option><option value="海南">海南</option><option value="四川">四川</option><option value="贵州">贵州</option><option value="云南">云南</option><option value="西藏">西藏</option><option value="陕西">陕西</option><option value="甘肃">甘肃</option><option value="青海">青海</option><option value="宁夏">宁夏</option><option value="新疆">新疆</option><option value="香港">香港</option><option value="澳门">澳门</option><option value="台湾">台湾</option></select></td></tr>
<tr><td>联系电话：</td><td><input type="text" id="Text2" runat="server"></td></tr>
<tr><td>电子邮件：</td><td><input type="text" id="Text3" runat="server"></td></tr>
<tr><td>联系人：</td><td><input type="text" id="Text4" runat="server"></td></tr>
<tr><td></td><td><input type="submit" id="Submit1" value="提交" runat="server"></td></tr>
</table>
</form>
</body>
</html>
