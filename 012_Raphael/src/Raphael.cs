/*
 * Empty marker classes tie embedded JavaScript resources to types through AjaxControlToolkit
 * attributes. RequiredScript chains them, so asking for any chart script also brings in
 * gRaphael.js and then Raphael.js.
 */
namespace Raphael
{
    [AjaxControlToolkit.RequiredScript(typeof(gRaphaelScript))]
    [AjaxControlToolkit.ClientScriptResource(null, "Raphael.gBar.js")]
    public class gBarScript
    {
    }
    [AjaxControlToolkit.RequiredScript(typeof(gRaphaelScript))]
    [AjaxControlToolkit.ClientScriptResource(null, "Raphael.gDot.js")]
    public class gDotScript
    {
    }
    [AjaxControlToolkit.RequiredScript(typeof(gRaphaelScript))]
    [AjaxControlToolkit.ClientScriptResource(null, "Raphael.gLine.js")]
    public class gLineScript
    {
    }
    [AjaxControlToolkit.RequiredScript(typeof(gRaphaelScript))]
    [AjaxControlToolkit.ClientScriptResource(null, "Raphael.gPie.js")]
    public class gPieScript
    {
    }
    /// <summary>
    /// The four chart classes above depend on this one, which in turn depends on RaphaelScript.
    /// </summary>
    [AjaxControlToolkit.RequiredScript(typeof(RaphaelScript))]
    [AjaxControlToolkit.ClientScriptResource(null, "Raphael.gRaphael.js")]
    public class gRaphaelScript
    {
    }
    /// <summary>
    /// The base of the chain, with no required script of its own.
    /// </summary>
    [AjaxControlToolkit.ClientScriptResource(null, "Raphael.Raphael.js")]
    public class RaphaelScript
    {
    }
}
