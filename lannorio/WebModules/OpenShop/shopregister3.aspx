<%@ Page language="c#" Inherits="lannorio.WebModules.OpenShop.shopregister3" AutoEventWireup="false" %>
<html>
<head><title>开店申请 第三步</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>开店申请 第三步：开店成功</h3>
<p>恭喜您，店铺已开通！请记住您的登录资料：</p>
<table>
<tr><td>用户名：</td><td><span id="getname"><%= getname %></span></td></tr>
<tr><td>密码：</td><td><span id="getpasw"><%= getpasw %></span></td></tr>
<tr><td>店铺名称：</td><td><span id="getcname"><%= getcname %></span></td></tr>
</table>
<p><a href="../ManageShop/ownerlogin.aspx">登录店铺管理</a></p>
<div style="display:none">
<input type="password" id="Password1" runat="server"><input type="password" id="Password2" runat="server">
<input type="text" id="Text1" runat="server"><select id="Select1" runat="server"></select><select id="Select2" runat="server"></select>
<input type="text" id="Text2" runat="server"><input type="text" id="Text3" runat="server"><input type="text" id="Text4" runat="server">
<input type="submit" id="Submit1" value="提交" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="Password1" EnableClientScript="false" />
<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="Password1" ValidationExpression="\w{6,}" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="Password2" EnableClientScript="false" />
<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="Password2" ControlToCompare="Password1" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Text1" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="Select1" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="Select2" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="Text2" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator7" runat="server" ControlToValidate="Text3" EnableClientScript="false" />
<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="Text3" ValidationExpression="\S+@\S+" EnableClientScript="false" />
<asp:RequiredFieldValidator id="RequiredFieldValidator8" runat="server" ControlToValidate="Text4" EnableClientScript="false" />
</div>
</form>
</body>
</html>
