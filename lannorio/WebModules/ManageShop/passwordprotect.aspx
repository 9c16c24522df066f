<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.passwordprotect" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>密码保护</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<h3>密码保护</h3>
<table>
<tr><td>密码提示问题：</td><td><input type="text" id="Text1" runat="server"></td></tr>
<tr><td>问题答案：</td><td><input type="text" id="Text2" runat="server"></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="申请密码保护"></asp:Button></td></tr>
</table>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
