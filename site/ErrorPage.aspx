<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body><p>An error occurred while processing the request.</p></body>
</html>
