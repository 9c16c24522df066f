<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.orderDetailMag2" AutoEventWireup="false" %>
<html>
<head><title>买家联系方式</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>买家联系方式</h3>
<p>姓名：</p><div id="DIV1" runat="server"></div>
<p>联系方式：</p><textarea id="TEXTAREA1" runat="server" rows="4" cols="50" readonly></textarea><br>
<input type="submit" id="Button3" runat="server" value="给买家发短信">
<p><asp:Label id="Label1" runat="server" Visible="False">短信内容：</asp:Label><br>
<asp:TextBox id="TextBox1" runat="server" Visible="False" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox><br>
<asp:Button id="Button1" runat="server" Visible="False" Text="发送"></asp:Button>
<asp:Button id="Button2" runat="server" Visible="False" Text="取消"></asp:Button></p>
<p><a href="OrderMag.aspx">返回订单列表</a></p>
</form>
</body>
</html>
