<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.deletecostemuser" AutoEventWireup="false" %>
