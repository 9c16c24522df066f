<%@ Page language="c#" Inherits="lannorio.WebModules.ralrotoMag.deleteshop2" AutoEventWireup="false" %>
