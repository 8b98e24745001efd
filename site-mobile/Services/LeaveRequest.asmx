<%@ WebService Language="C#" Class="EasyPayMobile.Services.LeaveRequest" %>
