<%@ Page Language="C#" AutoEventWireup="true" Inherits="Receive" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>支付结果</title>
</head>
<body>
    <p>订单号: <%: v_oid %></p>
    <p>订单状态: <%: v_pstatus %> <%: v_pstring %></p>
    <p>金额: <%: v_amount %> <%: v_moneytype %></p>
    <p><%: status_msg %></p>
</body>
</html>
