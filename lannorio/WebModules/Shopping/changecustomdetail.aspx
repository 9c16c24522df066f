<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.changecustomdetail" AutoEventWireup="false" %>
<html>
<head><title>修改联系方式</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改联系方式</h3>
<table>
<tr><td>姓名：</td><td><asp:TextBox id="TextBox3" runat="server"></asp:TextBox></td></tr>
<tr><td>联系方式：</td><td><asp:TextBox id="TextBox4" runat="server" Columns="40"></asp:TextBox></td></tr>
<tr><td></td><td><input type="submit" id="Button1" runat="server" value="保存"></td></tr>
</table>
<a href="customMsgList.aspx">我的短信</a>
</form>
</body>
</html>
