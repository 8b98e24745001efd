<%@ WebService Language="C#" Class="EasyPayMobile.Services.Registration" %>
