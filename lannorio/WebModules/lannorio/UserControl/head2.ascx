<%@ Control language="c#" Inherits="lannorio.UserControl.head2" AutoEventWireup="false" %>
<table width="760" align="center"><tr><td><b>lannorio 网上商城</b></td>
<td><form method="get" action="Shopping/productsearch.aspx"><input type="hidden" name="CurrentPage" value="1">
<input type="text" name="ss"> <select name="Select1"><option>数码家电</option><option>电脑软件</option><option>图书音像</option><option>成人用品</option><option>美容美发</option><option>服装内衣</option><option>鞋帽箱包</option><option>礼品玩具</option><option>服务行业</option><option>其它商品</option></select>
<input type="submit" value="搜索"></form></td></tr>
<tr><td colspan="2"><a href="shopmain.aspx?shopkind=shuma">数码家电</a> | <a href="shopmain.aspx?shopkind=diannao">电脑软件</a> | <a href="shopmain.aspx?shopkind=tushu">图书音像</a> | <a href="shopmain.aspx?shopkind=chengren">成人用品</a> | <a href="shopmain.aspx?shopkind=meirong">美容美发</a> | <a href="shopmain.aspx?shopkind=fuzhuan">服装内衣</a> | <a href="shopmain.aspx?shopkind=xiemao">鞋帽箱包</a> | <a href="shopmain.aspx?shopkind=liping">礼品玩具</a> | <a href="shopmain.aspx?shopkind=fuwu">服务行业</a> | <a href="shopmain.aspx?shopkind=qita">其它商品</a></td></tr></table>
<hr>
