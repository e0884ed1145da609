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
        /// BLAD_KRYTYCZNY is BLAD | 8, so it carries the BLAD bit but has its own value.
        /// Parsing "BLAD_KRYTYCZNY" gives a value distinct from BLAD.
        /// </summary>
        public enum EWynikKontroli { POZYTYWNY = 1, BLAD_KRYTYCZNY = (BLAD | 8), BLAD = 2, OSTRZEZENIE = 4 };
        #endregion
    }
}
