using System;
using System.Web.UI;
using AjaxControlToolkit;

namespace Pelrenor.Portal.Core.Platform
{
    public static class ClientScriptTools
    {
        /// <summary>
        /// Puts the script of <paramref name="type"/> (its ClientScriptResource) on the page, after the scripts of the
        /// classes it names with RequiredScript (the page registers each script once).
        /// </summary>
        public static void EnsureScriptPresent(Page page, Type type)
        {
            foreach (RequiredScriptAttribute required in type.GetCustomAttributes(typeof(RequiredScriptAttribute), true))
                EnsureScriptPresent(page, required.ScriptType);
            foreach (ClientScriptResourceAttribute script in type.GetCustomAttributes(typeof(ClientScriptResourceAttribute), true))
                page.ClientScript.RegisterClientScriptResource(type, script.ResourcePath);
        }
    }
}
