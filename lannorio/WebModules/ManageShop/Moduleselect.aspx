<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.Moduleselect" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="head2" Src="head2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="foot2" Src="foot2.ascx" %>
<html>
<head><title>选择模板</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head2 id="Head2" runat="server"></uc1:head2>
<h3>选择店铺模板</h3>
<p>
<input type="submit" id="Button1" value="模板1" runat="server">
<input type="submit" id="Button2" value="模板2" runat="server">
<asp:Button id="Button3" runat="server" Text="模板3"></asp:Button>
<input type="submit" id="Button4" value="模板4" runat="server">
<input type="submit" id="Button5" value="模板5" runat="server">
<input type="submit" id="Button6" value="模板6" runat="server">
<input type="submit" id="Button7" value="模板7" runat="server">
<input type="submit" id="Button8" value="模板8" runat="server">
</p>
<uc1:foot2 id="Foot2" runat="server"></uc1:foot2>
</form>
</body>
</html>
