<%@ Application Language="C#" Inherits="EasyPayMobile.Global" %>
