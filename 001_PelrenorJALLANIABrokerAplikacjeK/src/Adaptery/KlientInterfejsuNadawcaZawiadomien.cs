using Pelrenor.JALLANIA.Broker.Adaptery.Wspolne;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery
{
    /// <summary>
    /// Client of the sender service (023) for the configuration in use: the service group of that name in
    /// AdapteryUslug (an emulator group answers through 018), with the logged-in user's credentials.
    /// </summary>
    public class KlientInterfejsuNadawcaZawiadomien : Pelrenor.JALLANIA.Broker.Adaptery.NadawcaZawiadomien.KlientInterfejsu
    {
        private readonly string _nazwaKonfiguracji;
        private readonly UserCredentials _nazwaUzytkownikaIHaslo;

        public KlientInterfejsuNadawcaZawiadomien(string nazwaKonfiguracji, UserCredentials nazwaUzytkownikaIHaslo)
        {
            _nazwaKonfiguracji = nazwaKonfiguracji;
            _nazwaUzytkownikaIHaslo = nazwaUzytkownikaIHaslo;
        }

        protected override string DajNazweGrupyUslug()
        {
            return _nazwaKonfiguracji;
        }

        protected override UsernameTokenElement DajNazweUzytkownikaIHaslo()
        {
            return new UsernameTokenElement { NazwaUzytkownika = _nazwaUzytkownikaIHaslo.UserName, Haslo = _nazwaUzytkownikaIHaslo.Password };
        }
    }
}
