<%@ WebService Language="C#" Class="EasyPayMobile.Services.Attendance" %>
