namespace JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli
{
    /// <summary>
    /// Dane logowania, które usługa wyników kontroli przyjęła (jak StatusUslugiWeryfikacjiIntegralnosci dla
    /// usługi weryfikacji integralności).
    /// </summary>
    public static class StatusUslugiWynikowKontroli
    {
        public static bool CzyZalogowano { get; private set; }

        public static string Login { get; private set; }

        public static string Haslo { get; private set; }

        public static void Zalogowano(string login, string haslo)
        {
            CzyZalogowano = true;
            Login = login;
            Haslo = haslo;
        }
    }
}
