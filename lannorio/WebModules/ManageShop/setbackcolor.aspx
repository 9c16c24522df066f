<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.setbackcolor" AutoEventWireup="false" %>
<html>
<head><title>设置背景颜色</title></head>
<body id="body1" runat="server">
<form id="Form1" method="post" runat="server">
<h3>设置店铺背景颜色</h3>
<table id="TABLE1" runat="server" cellpadding="4">
<tr>
<td bgcolor="#FFFFFF"><input type="radio" id="Radio1" name="color" value="#FFFFFF" runat="server">#FFFFFF</td>
<td bgcolor="#FFF7EE"><input type="radio" id="Radio2" name="color" value="#FFF7EE" runat="server">#FFF7EE</td>
<td bgcolor="#F7FFF7"><input type="radio" id="Radio3" name="color" value="#F7FFF7" runat="server">#F7FFF7</td>
<td bgcolor="#F5F0FF"><input type="radio" id="Radio4" name="color" value="#F5F0FF" runat="server">#F5F0FF</td>
<td bgcolor="#F4FFFF"><input type="radio" id="Radio5" name="color" value="#F4FFFF" runat="server">#F4FFFF</td>
<td bgcolor="#FFFBE8"><input type="radio" id="Radio6" name="color" value="#FFFBE8" runat="server">#FFFBE8</td>
</tr>
<tr>
<td bgcolor="#FFF4F4"><input type="radio" id="Radio7" name="color" value="#FFF4F4" runat="server">#FFF4F4</td>
<td bgcolor="#FBF1EC"><input type="radio" id="Radio8" name="color" value="#FBF1EC" runat="server">#FBF1EC</td>
<td bgcolor="#FFF7F0"><input type="radio" id="Radio9" name="color" value="#FFF7F0" runat="server">#FFF7F0</td>
<td bgcolor="#EEFFF7"><input type="radio" id="Radio10" name="color" value="#EEFFF7" runat="server">#EEFFF7</td>
<td bgcolor="#FFF4FA"><input type="radio" id="Radio11" name="color" value="#FFF4FA" runat="server">#FFF4FA</td>
<td bgcolor="#FFF0F0"><input type="radio" id="Radio12" name="color" value="#FFF0F0" runat="server">#FFF0F0</td>
</tr>
<tr>
<td bgcolor="#F0F8FF"><input type="radio" id="Radio13" name="color" value="#F0F8FF" runat="server">#F0F8FF</td>
<td bgcolor="#FAEBD7"><input type="radio" id="Radio14" name="color" value="#FAEBD7" runat="server">#FAEBD7</td>
<td bgcolor="#F0FFF0"><input type="radio" id="Radio15" name="color" value="#F0FFF0" runat="server">#F0FFF0</td>
<td bgcolor="#FFFFE0"><input type="radio" id="Radio16" name="color" value="#FFFFE0" runat="server">#FFFFE0</td>
<td bgcolor="#E6E6FA"><input type="radio" id="Radio17" name="color" value="#E6E6FA" runat="server">#E6E6FA</td>
<td bgcolor="#FFE4E1"><input type="radio" id="Radio18" name="color" value="#FFE4E1" runat="server">#FFE4E1</td>
</tr>
<tr>
<td bgcolor="#E0FFFF"><input type="radio" id="Radio19" name="color" value="#E0FFFF" runat="server">#E0FFFF</td>
<td bgcolor="#FDF5E6"><input type="radio" id="Radio20" name="color" value="#FDF5E6" runat="server">#FDF5E6</td>
<td bgcolor="#F5F5DC"><input type="radio" id="Radio21" name="color" value="#F5F5DC" runat="server">#F5F5DC</td>
<td bgcolor="#FFEFD5"><input type="radio" id="Radio22" name="color" value="#FFEFD5" runat="server">#FFEFD5</td>
<td bgcolor="#E8F0E0"><input type="radio" id="Radio23" name="color" value="#E8F0E0" runat="server">#E8F0E0</td>
<td bgcolor="#DDEEFF"><input type="radio" id="Radio24" name="color" value="#DDEEFF" runat="server">#DDEEFF</td>
</tr>
</table>
<asp:TextBox id="TextBox1" runat="server" Visible="false" MaxLength="10"></asp:TextBox>
<input type="submit" id="Button1" runat="server" value="自定义..">
<input type="submit" id="Button2" runat="server" value="确定">
<a href="ownermanage.aspx">返回</a>
</form>
</body>
</html>
