<%@ WebService Language="C#" Class="EasyPayMobile.Services.EmployeeProfile" %>
