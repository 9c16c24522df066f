<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.deleteshop" AutoEventWireup="false" %>
