<%@ Page language="c#" Inherits="lannorio.WebModules.Shopping.AddToCart_aspx" AutoEventWireup="false" %>
