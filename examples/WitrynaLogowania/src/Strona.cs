// Default.aspx of the example site: the user's permissions for the page's script (ClientSecurityManager) and a pie
// chart drawn with 012's gRaphael scripts (g.pie.js after g.raphael.js after raphael.js, through WebResource.axd).
using System;
using System.Web.UI;
using AuthUtils;
using Pelrenor.Portal.Core.Platform;
using Raphael;

namespace WitrynaLogowania
{
    public class Strona : Page
    {
        protected string Uzytkownik
        {
            get { return UserSession.Current.USERNAME; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            ClientSecurityManager.RegisterClientPermissions(UserSession.Current, this);
            ClientScriptTools.EnsureScriptPresent(this, typeof(gPieScript));
            ClientScript.RegisterStartupScript(GetType(), "Wykres",
                "Raphael('wykres', 320, 200).g.piechart(160, 100, 80, [$securityManager.permissions.Moduly.length + 1, 2, 3]);", true);
        }
    }
}
