/*
 * Keeps the credentials passed to Zalogowano in process-wide static state. Each call overwrites
 * them, and the flag that KomunikatorWcfWeryfikacjiIntegralnosci checks is never cleared here.
 */
namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    public static class StatusUslugiWeryfikacjiIntegralnosci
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
