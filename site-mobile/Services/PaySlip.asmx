<%@ WebService Language="C#" Class="EasyPayMobile.Services.PaySlip" %>
