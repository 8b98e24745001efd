using System.Web.UI;

[assembly: WebResource("msg.message.js", "text/javascript")]
