<%@ Page language="c#" Inherits="lannorio.WebModules.ManageShop.companyimgMag" AutoEventWireup="false" %>
<html>
<head><title>公司图片</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3>公司图片</h3>
<img id="compimg" src="<%=myimgurl%>" width="<%=mywidth%>" height="<%=myheight%>" alt="公司图片"><br>
图片大小：<%=mywidth%> x <%=myheight%><br>
<input type="file" id="File1" runat="server">
<input type="submit" id="Button1" runat="server" value="上传">
<a href="ownermanage.aspx">返回</a>
</form>
</body>
</html>
