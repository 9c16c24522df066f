<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.customMsgDetail2" AutoEventWireup="false" %>
<html>
<head><title>会员短信</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>会员短信</h3>
<textarea id="TEXTAREA1" runat="server" rows="6" cols="50" readonly></textarea><br>
<input type="submit" id="Button3" runat="server" value="回复">
<input type="submit" id="Button4" runat="server" value="返回">
<p><asp:Label id="Label1" runat="server" Visible="False">回复内容：</asp:Label><br>
<asp:TextBox id="TextBox1" runat="server" Visible="False" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox><br>
<asp:Button id="Button1" runat="server" Visible="False" Text="发送"></asp:Button>
<asp:Button id="Button2" runat="server" Visible="False" Text="取消"></asp:Button></p>
</form>
</body>
</html>
