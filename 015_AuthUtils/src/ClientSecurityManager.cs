/*
 * Passes the current user's rights to the browser. It makes sure the embedded client script is on
 * the page, then registers a startup script that calls $securityManager.registerPermissions with
 * the rights serialized to JSON.
 */
using System.Text;
using System.Web.UI;
using Pelrenor.Portal.Core.Platform;
using ServiceStack.Text;
using StringExtension = ServiceStack.StringExtensions;
using UserSessionDC = GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession;
using AjaxControlToolkit;

namespace AuthUtils
{
    [ClientScriptResource(null, "AuthUtils.js.ClientSecurityManager.js")]
    public class ClientSecurityManager
    {
        public static void RegisterClientPermissions(UserSessionDC userSession, Page page)
        {
            SerializePermissions(userSession, "Permissions", page);
        }

        private static void SerializePermissions(UserSessionDC userSession, string scriptKey, Page page)
        {
            // Each key is registered once per page, so repeated calls add no second copy of the
            // script.
            if (page.ClientScript.IsStartupScriptRegistered(scriptKey)) return;
            ClientScriptTools.EnsureScriptPresent(page, typeof(ClientSecurityManager));
            var sb = new StringBuilder("$securityManager.registerPermissions(");
            sb.Append(StringExtension.ToJson(userSession.UserRights));
            sb.Append(");\n");
            page.ClientScript.RegisterStartupScript(typeof(ClientSecurityManager), scriptKey, sb.ToString(), true);
        }
    }
}
