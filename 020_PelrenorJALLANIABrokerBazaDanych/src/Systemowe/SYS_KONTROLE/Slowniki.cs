namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE
{
    public class Slowniki
    {
        #region Typ pliku
        public enum ETypPliku { Nieokreslony, Egib, EgibRoznicowy, Egib2Nkw, Egib2Op, Nkw2Egib, Jallania2Egib, Jallania2Arimr };
        #endregion

        #region Typ Kontroli
        public enum ETypKontroli { Nieokreslony, EGIB, JALLANIA };
        #endregion

        #region Status kontroli
        /// <summary>
        /// Status values start at 1, so a default(0) status prints as "0" when converted to text.
        /// </summary>
        public enum EStatusKontroli { PRZEPROWADZONO = 1, NIE_PRZEPROWADZONO = 2, BLAD_KRYTYCZNY = 3, PRZERWANO = 4 };
        #endregion

        #region Wynik kontroli
        /// <summary>
        /// BLAD_KRYTYCZNY is BLAD | 2, and BLAD is 2, so both equal 2. Parsing "BLAD_KRYTYCZNY"
        /// gives the same value as BLAD.
        /// </summary>
        public enum EWynikKontroli { POZYTYWNY = 1, BLAD_KRYTYCZNY = (BLAD | 2), BLAD = 2, OSTRZEZENIE = 4 };
        #endregion
    }
}
