<%@ WebService Language="C#" Class="EasyPayMobile.Services.Loan" %>
