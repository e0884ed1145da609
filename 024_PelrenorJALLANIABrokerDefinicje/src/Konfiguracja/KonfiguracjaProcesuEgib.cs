using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Definicje.Konfiguracja
{
    /// <summary>
    /// Ustawienia procesu przetwarzania danych EGiB, czytane z appSettings pliku .config programu
    /// (klucze jak nazwy właściwości).
    /// </summary>
    public class KonfiguracjaProcesuEgib
    {
        public static readonly KonfiguracjaProcesuEgib Instancja = new KonfiguracjaProcesuEgib();

        private KonfiguracjaProcesuEgib()
        {
            bool zachowaj;
            ZachowajTymczasoweStruktury = bool.TryParse(ConfigurationManager.AppSettings["ZachowajTymczasoweStruktury"], out zachowaj) && zachowaj;
            KolumnyKonwerteraDaty = ConfigurationManager.AppSettings["KolumnyKonwerteraDaty"];
            KolumnyKonwerteraLogicznego = ConfigurationManager.AppSettings["KolumnyKonwerteraLogicznego"];
            KolumnyKonwerteraClob = ConfigurationManager.AppSettings["KolumnyKonwerteraClob"];
            KolumnyKonwerterowDodatkowych = ConfigurationManager.AppSettings["KolumnyKonwerterowDodatkowych"];
        }

        /// <summary>
        /// Gdy true, pliki pośrednie (np. kopia GML po preprocessingu) nie są usuwane.
        /// </summary>
        public bool ZachowajTymczasoweStruktury { get; private set; }

        /// <summary>
        /// Kolumny konwerterów importu, rozdzielone "|||"; KolumnyKonwerterowDodatkowych w parach "---".
        /// </summary>
        public string KolumnyKonwerteraDaty { get; private set; }
        public string KolumnyKonwerteraLogicznego { get; private set; }
        public string KolumnyKonwerteraClob { get; private set; }
        public string KolumnyKonwerterowDodatkowych { get; private set; }
    }
}
