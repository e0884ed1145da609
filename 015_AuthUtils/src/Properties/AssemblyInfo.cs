using System.Web.UI;

// ClientSecurityManager's script, served through WebResource.axd, which hands out only the resources declared here.
[assembly: WebResource("AuthUtils.js.ClientSecurityManager.js", "text/javascript")]
