using System.Web.UI;

[assembly: WebResource("SuperGridExtender.SuperGrid.js", "text/javascript")]
