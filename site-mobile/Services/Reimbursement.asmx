<%@ WebService Language="C#" Class="EasyPayMobile.Services.Reimbursement" %>
