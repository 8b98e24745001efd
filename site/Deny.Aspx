<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Access denied</title></head>
<body><p>You have no rights to open this page.</p></body>
</html>
