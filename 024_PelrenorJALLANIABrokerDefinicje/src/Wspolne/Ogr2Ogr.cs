/*
 * Process-wide static state: a flag that only Uzyj sets to true and nothing here clears, and an
 * identifier length limit fixed at 29.
 */
namespace Pelrenor.JALLANIA.Broker.Definicje.Wspolne
{
    public static class Ogr2Ogr
    {
        private static bool uzyc;

        public static bool Uzyc()
        {
            return uzyc;
        }
        public static void Uzyj()
        {
            uzyc = true;
        }

        private static int maksymalnaDlugoscIdentyfikatorow = 29;
        public static int MaksymalnaDlugoscIdentyfikatorow()
        {
            return maksymalnaDlugoscIdentyfikatorow;
        }
    }
}
