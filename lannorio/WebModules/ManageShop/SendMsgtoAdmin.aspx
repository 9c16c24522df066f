<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.SendMsgtoAdmin" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>给管理员留言</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<h3>给管理员留言</h3>
<p><asp:TextBox id="TextBox1" runat="server" TextMode="MultiLine" Rows="8" Columns="60"></asp:TextBox></p>
<p><asp:Button id="Button1" runat="server" Text="发送"></asp:Button></p>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
