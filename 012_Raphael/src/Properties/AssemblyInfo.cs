using System.Web.UI;

// The scripts the ClientScriptResource attributes name are served through WebResource.axd,
// which hands out only the resources an assembly declares here.
[assembly: WebResource("Raphael.Raphael.js", "text/javascript")]
[assembly: WebResource("Raphael.gRaphael.js", "text/javascript")]
[assembly: WebResource("Raphael.gBar.js", "text/javascript")]
[assembly: WebResource("Raphael.gDot.js", "text/javascript")]
[assembly: WebResource("Raphael.gLine.js", "text/javascript")]
[assembly: WebResource("Raphael.gPie.js", "text/javascript")]
