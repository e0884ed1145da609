/*
 * Hosts the example site in an ASP.NET application domain built from a temporary directory holding
 * a copied web.config and a bin link to the test output. Tests call Witryna across the domain
 * boundary; each method first sets up a fresh HttpContext through Zadanie, optionally with a
 * session and a user session. It then runs 015's code and returns the text written to the
 * response. A single host is shared by all tests in the class, and Dispose unloads its domain
 * before removing the directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using AuthUtils;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Tokens.Saml2;
using WitrynaLogowania;
using Xunit;
using UserSession = AuthUtils.UserSession;
using UserSessionDC = GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession;

namespace JALLANIA.Tests.AuthUtils
{
    /// <summary>
    /// The example site's ASP.NET application domain (examples/WitrynaLogowania's web.config, this folder's assemblies
    /// as its bin), in which 015 runs as the site joins it: each call is a request of its own (HttpContext.Current) with
    /// an ASP.NET session where one is needed. No server is started.
    /// </summary>
    public sealed class WitrynaWDomenie : IDisposable
    {
        /// <summary>
        /// A GUID-based name keeps each fixture's site directory separate.
        /// </summary>
        private readonly string _katalog = Path.Combine(Path.GetTempPath(), "witryna-" + Guid.NewGuid().ToString("N"));

        public WitrynaWDomenie()
        {
            Directory.CreateDirectory(_katalog);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "015_AuthUtils", "web.config"), Path.Combine(_katalog, "web.config"));
            // The site's bin is a symbolic link to the test output, so assemblies are not copied;
            // it has to exist before the host is created, because ASP.NET loads Witryna's assembly
            // from bin. TrimEnd drops the base directory's trailing slash.
            using (var ln = Process.Start(new ProcessStartInfo("ln", "-s \"" + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\" \"" + Path.Combine(_katalog, "bin") + "\"") { UseShellExecute = false }))
                ln.WaitForExit();
            // The host returns a proxy, and the cast works because Witryna derives from
            // MarshalByRefObject.
            Witryna = (Witryna)ApplicationHost.CreateApplicationHost(typeof(Witryna), "/witryna", _katalog);
        }

        public Witryna Witryna { get; private set; }

        public void Dispose()
        {
            // Domena is evaluated inside the site's domain, so it is the host domain that gets
            // unloaded, not the test domain.
            AppDomain.Unload(Witryna.Domena);
            // Deleting the link itself leaves the test output folder in place.
            File.Delete(Path.Combine(_katalog, "bin"));
            Directory.Delete(_katalog, true);
        }
    }

    /// <summary>Runs in the site's domain; hands back what the request wrote.</summary>
    public class Witryna : MarshalByRefObject
    {
        /// <summary>
        /// Every Zadanie replaces this writer, and the caller reads it after handling, so calls on
        /// one instance must not overlap.
        /// </summary>
        private StringWriter _odpowiedz;

        public AppDomain Domena
        {
            get { return AppDomain.CurrentDomain; }
        }

        private void Zadanie(UserRightsDC uprawnienia)
        {
            _odpowiedz = new StringWriter();
            // Each call gets a new request and response with an empty query string.
            HttpContext.Current = new HttpContext(new HttpRequest("Default.aspx", "http://127.0.0.1/witryna/Default.aspx", ""), new HttpResponse(_odpowiedz));
            // A null rights object means no session, which suits the login-data path that reads
            // the claims principal instead.
            if (uprawnienia == null)
                return;
            // The in-process session uses a 20-minute timeout and cookies, and is attached before
            // the user session is assigned.
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("sesja", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            UserSession.Current = new UserSessionDC { USERNAME = "kowalski", UserRights = uprawnienia };
        }

        /// <summary>The user's login data from the identity that 015's token handler makes of the identity provider's assertion.</summary>
        public string[] DaneLogowania(string[] role, string teryt)
        {
            Zadanie(null);
            var odbiorca = new Uri("http://127.0.0.1:8080/witryna/");
            var asercja = new Saml2Assertion(new Saml2NameIdentifier("http://127.0.0.1:8080/idp/"))
            {
                Subject = new Saml2Subject(new Saml2NameIdentifier("kowalski")),
                Conditions = new Saml2Conditions { NotOnOrAfter = DateTime.UtcNow.AddHours(1) }
            };
            asercja.Subject.SubjectConfirmations.Add(new Saml2SubjectConfirmation(new Uri("urn:oasis:names:tc:SAML:2.0:cm:bearer")));
            asercja.Conditions.AudienceRestrictions.Add(new Saml2AudienceRestriction(new[] { odbiorca }));
            var atrybuty = new Saml2AttributeStatement();
            atrybuty.Attributes.Add(new Saml2Attribute("Rola", role));
            // The TERYT codes go in as one single attribute value, which GetWebLoginData has to
            // split.
            atrybuty.Attributes.Add(new Saml2Attribute("Teryt", new[] { teryt }));
            asercja.Statements.Add(atrybuty);
            var konfiguracja = new SecurityTokenHandlerConfiguration { IssuerNameRegistry = new global::AuthUtils.Security.IssuerNameRegistry() };
            konfiguracja.AudienceRestriction.AllowedAudienceUris.Add(odbiorca);
            // The indexer picks the handler just added, now bound to the collection's
            // configuration and issuer registry.
            var obsluga = new SecurityTokenHandlerCollection(konfiguracja) { new global::AuthUtils.Security.Saml2SecurityTokenHandler() }[0];
            // The validated identities become the request's user, which is what GetWebLoginData
            // reads.
            HttpContext.Current.User = new ClaimsPrincipal(obsluga.ValidateToken(new Saml2SecurityToken(asercja)));

            var dane = AuthUtil.GetWebLoginData();
            // The result comes back as three strings with the lists joined by commas, so it
            // crosses the domain as a plain array.
            return new[] { dane.UserName, string.Join(",", dane.Roles), string.Join(",", dane.Teryts) };
        }

        /// <summary>The site's secured handler dane.axd for a user holding the modules given, with operation 1 in a module or none.</summary>
        public string Dane(long[] moduly, long? modulOperacji1)
        {
            Zadanie(new UserRightsDC
            {
                Moduly = moduly.Select(id => new UR_MODULY(id, "", "")).ToArray(),
                Operacje = modulOperacji1.HasValue ? new[] { new UR_OPERACJE(1, "", "", modulOperacji1) } : new UR_OPERACJE[0]
            });
            ((IHttpHandler)new DaneHandler()).ProcessRequest(HttpContext.Current);
            // The handler writes its JSON into the writer set up by Zadanie.
            return _odpowiedz.ToString();
        }

        private class StronaZUprawnieniami : Page
        {
            protected override void OnInit(EventArgs e)
            {
                // The page gets a server form, because registered client scripts are rendered
                // inside it.
                Controls.Add(new HtmlForm());
                base.OnInit(e);
            }

            protected override void OnLoad(EventArgs e)
            {
                // Permissions are registered at load time, after OnInit has added the form.
                ClientSecurityManager.RegisterClientPermissions(UserSession.Current, this);
                base.OnLoad(e);
            }
        }

        /// <summary>A page registering the permissions of a user holding module 3, as rendered.</summary>
        public string Strona()
        {
            Zadanie(new UserRightsDC { Moduly = new[] { new UR_MODULY(3, "EGiB", "") }, Operacje = new UR_OPERACJE[0] });
            ((IHttpHandler)new StronaZUprawnieniami()).ProcessRequest(HttpContext.Current);
            return _odpowiedz.ToString();
        }
    }

    /// <summary>
    /// One site domain is shared by all tests in this class.
    /// </summary>
    public class AuthUtilsTests : IClassFixture<WitrynaWDomenie>
    {
        private readonly Witryna _witryna;

        public AuthUtilsTests(WitrynaWDomenie domena)
        {
            _witryna = domena.Witryna;
        }

        [Fact]
        public void GetWebLoginDataMapsTheSignedInUsersNameRolesAndTeryt()
        {
            // The site's web.config names the role claim type "Rola"; TERYT codes come as one "; "-separated value.
            Assert.Equal(new[] { "kowalski", "EGiB,Administrator", "0201,0202" }, _witryna.DaneLogowania(new[] { "EGiB", "Administrator" }, "0201; 0202"));
        }

        // The site's dane.axd asks for id 1: an operation of that id needs its module, otherwise module 1 itself.
        [Theory]
        [InlineData(new long[0], null, false)]
        [InlineData(new long[] { 1 }, null, true)]
        [InlineData(new long[] { 7 }, 7L, true)]
        [InlineData(new long[] { 1 }, 7L, false)]
        public void SecuredHandlerServesOnlyAUserWithTheRight(long[] moduly, long? modulOperacji1, bool obsluzony)
        {
            // For example, modules {1} with operation 1 in module 7 are refused, because the
            // operation needs module 7, which the user lacks.
            var odpowiedz = _witryna.Dane(moduly, modulOperacji1);

            if (obsluzony)
                Assert.StartsWith("{\"uzytkownik\":\"kowalski\"", odpowiedz);
            else
                Assert.Equal("{\"error\":\"Brak uprawnień\"}", odpowiedz);
        }

        [Fact]
        public void ClientSecurityManagerEmitsTheUsersPermissionsAfterItsScript()
        {
            var html = _witryna.Strona();

            // The registration call is expected with module 3 serialised as the first module.
            var wywolanie = html.IndexOf("$securityManager.registerPermissions({\"Moduly\":[{\"MODULID\":3,\"MODUL_NAME\":\"EGiB\"", StringComparison.Ordinal);
            Assert.True(wywolanie > 0, html);
            // The WebResource.axd reference has to come before the call, so the client script is
            // loaded before registerPermissions runs.
            Assert.InRange(html.IndexOf("WebResource.axd", StringComparison.Ordinal), 0, wywolanie);
        }
    }
}
