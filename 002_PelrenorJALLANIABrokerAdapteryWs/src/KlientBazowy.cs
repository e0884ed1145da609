/*
 * Builds a WCF client whose endpoint, credentials and certificates come from adapter configuration
 * looked up by the subclass's service group name and interface name, or substitutes an emulator
 * object for the real channel when that group is marked as emulated. Subclasses supply the two
 * names and may supply their own UsernameToken. They call operations through Serwis, which
 * resolves either to the WCF Channel (built lazily by the CreateChannel override) or to the
 * emulator passed to the constructor. Diagnostic steps go to a parent Pomiary object when one is
 * assigned, otherwise to this client's own Pomiary.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Implementuje klienta bazowego.
    /// </summary>
    public abstract class KlientBazowy<T> : ClientBase<T>, IDiagnostyka
        where T : class
    {
        /// <summary>
        /// When a subclass assigns this, every RejestrujKrok call is forwarded here, and this
        /// client's own start, stop and result methods do nothing, so the owner of this object must
        /// start, stop and read the measurement.
        /// </summary>
        protected Pomiary NadrzednePomiary;

        /// <summary>
        /// Zwraca nazwę grupy usług.
        /// </summary>
        /// <returns>Nazwa grupy usług.</returns>
        protected abstract string DajNazweGrupyUslug();

        /// <summary>
        /// Zwraca nazwę interfejsu USDZ.
        /// </summary>
        /// <returns>Nazwa interfejsu.</returns>
        protected abstract string DajNazweInterfejsu();

        private readonly T _serwis;
        /// <summary>
        /// The emulator flag of the service group is read on every access, so the same client
        /// switches between the real channel and the emulator according to the current
        /// configuration.
        /// </summary>
        protected T Serwis
        {
            get
            {
                if (!KonfiguracjaAdapterow.Instancja.KolekcjaGrupUslug[DajNazweGrupyUslug()].CzyEmulatorUslug)
                    return Channel;
                // In emulator mode, a client built with the parameterless constructor has no
                // emulator and fails here on first use rather than at construction.
                if (_serwis == null)
                    throw new ArgumentNullException(string.Format("Emulator Serwisu {0} nie został zainicjowany", typeof(T).Name));
                return _serwis;
            }
        }
        
        protected readonly Pomiary Pomiary = new Pomiary();

        protected KlientBazowy()
        {
        }

        /// <summary>
        /// Only this constructor sets _serwis; the object is used only when the service group is
        /// configured as an emulator.
        /// </summary>
        protected KlientBazowy(T emulatorSerwisu)
        {
            _serwis = emulatorSerwisu;
        }

        /// <summary>
        /// Matches only the exact, case-sensitive value "true"; "True", "1" or an unset variable
        /// all give false.
        /// </summary>
        protected bool CzyZmiennaSrodowiskowaTest()
        {
            if (System.Environment.GetEnvironmentVariable("JALLANIA_TESTS") == "true")
                return true;
            return false;
        }

        /// <summary>
        /// Overriding this lets a subclass supply per-client credentials; returning null makes
        /// CreateChannel fall back to the token in the service-group configuration.
        /// </summary>
        protected virtual UsernameTokenElement DajNazweUzytkownikaIHaslo()
        {
            return null;
        }

        /// <summary>
        /// Outside a WebOperationContext the header is silently dropped, so callers cannot rely on
        /// it being sent.
        /// </summary>
        protected void DodajNaglowekHttp(string nazwaNaglowka, string wartosc)
        {
            if (WebOperationContext.Current != null)
            {
                WebOperationContext.Current.OutgoingRequest.Headers.Add(nazwaNaglowka, wartosc);
            }
        }

        /// <summary>
        /// WCF calls this when Channel is first needed; credentials and the endpoint address are
        /// set before base.CreateChannel because they must be in place before the channel factory
        /// opens.
        /// </summary>
        protected override T CreateChannel()
        {
            GrupaUslugElement grupaUslug = KonfiguracjaAdapterow.Instancja.KolekcjaGrupUslug[DajNazweGrupyUslug()];
            if (grupaUslug == null)
                throw new Exception(string.Format("Brak wymaganej konfiguracji grupy usług [{0}].", DajNazweGrupyUslug()));

            AdresUslugiElement konfiguracjaAdresu = grupaUslug.AdresyUslug.KolekcjaAdresowUslug[DajNazweInterfejsu()];
            if (konfiguracjaAdresu == null)
                throw new Exception(string.Format("Brak wymaganej konfiguracji interfejsu [{0}].", DajNazweInterfejsu()));

            // Both the user name and the password must be non-empty, whichever source the token
            // comes from, or channel creation fails before any request is sent.
            if (grupaUslug.CzyUsernameToken)
            {
                UsernameTokenElement token = DajNazweUzytkownikaIHaslo();
                if (token == null)
                    token = grupaUslug.UsernameToken;
                if (string.IsNullOrEmpty(token.NazwaUzytkownika) || string.IsNullOrEmpty(token.Haslo))
                    throw new Exception("Brak wymaganej konfiguracji uwierzytelniania UsernameToken.");
                if (ClientCredentials == null)
                    throw new Exception("Brak obiektu ClientCredentials.");
                ClientCredentials.UserName.UserName = token.NazwaUzytkownika;
                ClientCredentials.UserName.Password = token.Haslo;
            }

            // The certificate is located in the configured store by the configured find method and
            // value; an empty value is rejected here before the lookup.
            if (grupaUslug.CzyCertyfikatKlienta)
            {
                if (grupaUslug.CertyfikatKlienta == null || string.IsNullOrEmpty(grupaUslug.CertyfikatKlienta.Wartosc))
                    throw new Exception("Brak wymaganej konfiguracji certyfikatu klienta.");
                if (ClientCredentials == null)
                    throw new Exception("Brak obiektu ClientCredentials.");
                ClientCredentials.ClientCertificate.SetCertificate(grupaUslug.CertyfikatKlienta.LokalizacjaKontenera, grupaUslug.CertyfikatKlienta.NazwaKontenera, grupaUslug.CertyfikatKlienta.MetodaWyszukania, grupaUslug.CertyfikatKlienta.Wartosc);
            }
            
            ZaufaneCertyfikaty.Aktywuj();

            if (grupaUslug.CzyCertyfikatUslugi)
            {
                if (grupaUslug.CertyfikatUslugi == null || string.IsNullOrEmpty(grupaUslug.CertyfikatUslugi.Wartosc))
                    throw new Exception("Brak wymaganej konfiguracji certyfikatu usługi.");
                if (ClientCredentials == null)
                    throw new Exception("Brak obiektu ClientCredentials.");
                ClientCredentials.ServiceCertificate.SetDefaultCertificate(grupaUslug.CertyfikatUslugi.LokalizacjaKontenera, grupaUslug.CertyfikatUslugi.NazwaKontenera, grupaUslug.CertyfikatUslugi.MetodaWyszukania, grupaUslug.CertyfikatUslugi.Wartosc);
                // PeerOrChainTrust accepts the service certificate if it is either in the
                // trusted-people store or validates through a trusted chain.
                ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
            }

            string adresUslugi = string.Format("{0}{1}", grupaUslug.AdresyUslug.AdresBazowy, konfiguracjaAdresu.AdresUslugi);
            // A DNS identity is attached only when one is configured, letting the expected service
            // identity differ from the host name in the address.
            Endpoint.Address = string.IsNullOrEmpty(grupaUslug.AdresyUslug.IdentyfikacjaDns)
                                    ? new EndpointAddress(adresUslugi)
                                    : new EndpointAddress(new Uri(adresUslugi), EndpointIdentity.CreateDnsIdentity(grupaUslug.AdresyUslug.IdentyfikacjaDns));
            // Without a configured level, the contract keeps whatever protection level it already
            // had.
            if (konfiguracjaAdresu.PoziomZabezpieczen.HasValue)
                Endpoint.Contract.ProtectionLevel = konfiguracjaAdresu.PoziomZabezpieczen.Value;
            return base.CreateChannel();
        }

        #region Implementacja IDiagnostyka

        /// <summary>
        /// Rejestruje krok o zadanej nazwie.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku.</param>
        protected void RejestrujKrok(string nazwaKroku)
        {
            // All four overloads share the same routing, so a step goes to exactly one of the two
            // Pomiary objects, never both.
            if (NadrzednePomiary != null)
                NadrzednePomiary.RejestrujKrok(nazwaKroku);
            else
                Pomiary.RejestrujKrok(nazwaKroku);
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie z parametrem.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku. Nazwa z {0} do zastąpienia przez parametr.</param>
        /// <param name="parametr">Parametr.</param>
        protected void RejestrujKrok(string nazwaKroku, object parametr)
        {
            if (NadrzednePomiary != null)
                NadrzednePomiary.RejestrujKrok(nazwaKroku, parametr);
            else
                Pomiary.RejestrujKrok(nazwaKroku, parametr);
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie z parametrami.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku. Nazwa z {0},{1}, ... do zastąpienia przez parametry.</param>
        /// <param name="parametr1">Parametr.</param>
        /// <param name="parametr2">Parametr.</param>
        protected void RejestrujKrok(string nazwaKroku, object parametr1, object parametr2)
        {
            if (NadrzednePomiary != null)
                NadrzednePomiary.RejestrujKrok(nazwaKroku, parametr1, parametr2);
            else
                Pomiary.RejestrujKrok(nazwaKroku, parametr1, parametr2);
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie z parametrami.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku. Nazwa z {0},{1}, ... do zastąpienia przez parametry.</param>
        /// <param name="parametr1">Parametr.</param>
        /// <param name="parametr2">Parametr.</param>
        /// <param name="parametr3">Parametr.</param>
        protected void RejestrujKrok(string nazwaKroku, object parametr1, object parametr2, object parametr3)
        {
            if (NadrzednePomiary != null)
                NadrzednePomiary.RejestrujKrok(nazwaKroku, parametr1, parametr2, parametr3);
            else
                Pomiary.RejestrujKrok(nazwaKroku, parametr1, parametr2, parametr3);
        }

        /// <summary>
        /// Rozpoczyna pomiar.
        /// </summary>
        public void RozpocznijPomiar()
        {
            // When a parent measurement exists, starting here would open a second, separate
            // measurement, so the call is ignored.
            if (NadrzednePomiary != null)
                return; //Nie mamy nic do zrobienia.
            Pomiary.RozpocznijPomiar();
        }

        /// <summary>
        /// Kończy pomiar.
        /// </summary>
        public void ZakonczPomiar()
        {
            if (NadrzednePomiary != null)
                return; //Ktoś wyżej wykonuje pomiary
            Pomiary.ZakonczPomiar();
        }

        /// <summary>
        /// Przekazuje wynik pomiaru.
        /// </summary>
        public Tuple<int, string, double>[] PrzekazWynikPomiaru()
        {
            // Null, not an empty array, signals that the results belong to the parent measurement;
            // callers must check for it.
            if (NadrzednePomiary != null)
                return null;
            return Pomiary.WynikPomiaru;
        }

        #endregion
    }
}
