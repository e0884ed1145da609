using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using AjaxControlToolkit;
using Raphael;
using Xunit;

namespace JALLANIA.Tests.Raphael
{
    public class RaphaelScriptsTests
    {
        // Each chart script class names its embedded script; the build fetches the scripts from npm and
        // embeds them under those names, and WebResource.axd serves only the names the assembly declares.
        [Theory]
        [InlineData(typeof(RaphaelScript))]
        [InlineData(typeof(gRaphaelScript))]
        [InlineData(typeof(gBarScript))]
        [InlineData(typeof(gDotScript))]
        [InlineData(typeof(gLineScript))]
        [InlineData(typeof(gPieScript))]
        public void ScriptNamedByTheAttributeIsEmbeddedAndServed(Type scriptType)
        {
            var name = scriptType.GetCustomAttributes(typeof(ClientScriptResourceAttribute), false)
                .Cast<ClientScriptResourceAttribute>().Single().ResourcePath;
            Assembly assembly = scriptType.Assembly;

            using (var stream = assembly.GetManifestResourceStream(name))
            {
                Assert.NotNull(stream);
                Assert.Contains("Raphael", new StreamReader(stream).ReadToEnd());
            }
            Assert.Contains(assembly.GetCustomAttributes(typeof(WebResourceAttribute), false)
                .Cast<WebResourceAttribute>(), w => w.WebResource == name && w.ContentType == "text/javascript");
        }
    }
}
