using System.Data;
using System.Xml;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Precision check of one configured attribute in one configured table. The precision rule
    /// itself comes from the base class.
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaPrecyzjiZapisu")]
    public class KontrolaPrecyzjiZapisu : BazowaKontrolaPrecyzjiZapisu
    {
        [DefinitionXmlAttributeName("tabela", Required = true)]
        private string _nazwaTabeli = null;

        [DefinitionXmlAttributeName("atrybut", Required = true)]
        private string _nazwaAtrybutu = null;

        /// <summary>
        /// Tworzy nową instancję klasy <see cref="KontrolaPrecyzjiZapisu"/>.
        /// </summary>
        /// <param name="id">Identyfikator kontroli.</param>
        /// <param name="nazwaTabeli">Nazwa tabeli kontrolowanej.</param>
        /// <param name="nazwaAtrybutu">Nazwa atrybutu kontrolowanego.</param>
        /// <param name="precyzja">Precyzja. Dla wartości dodatnich jest to liczba miejsc po przecinku,
        /// dla wartości ujemnych liczba niezerowych miejsc przed przecinkiem.</param>
        public KontrolaPrecyzjiZapisu(string id, int precyzja, string nazwaTabeli, string nazwaAtrybutu)
            : base(id, precyzja)
        {
            // The table name rejects null or empty. The attribute name also rejects whitespace
            // only.
            if (string.IsNullOrEmpty(nazwaTabeli))
                throw new System.ArgumentNullException("nazwaTabeli");
            if (string.IsNullOrWhiteSpace(nazwaAtrybutu))
                throw new System.ArgumentNullException("nazwaAtrybutu");

            _nazwaTabeli = nazwaTabeli;
            _nazwaAtrybutu = nazwaAtrybutu;
        }

        /// <summary>
        /// Tworzy nową instancję klasy <see cref="KontrolaPrecyzjiZapisu"/>.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">Element XML zawierający konfigurację kontroli.</param>
        public KontrolaPrecyzjiZapisu(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
        }

        /// <summary>
        /// Pobiera lub ustawia nazwę tabeli kontrolowanej.
        /// </summary>
        public string NazwaTabeli
        {
            get { return _nazwaTabeli; }
            set
            {
                // The setters reject null or empty names, but not whitespace only.
                if (string.IsNullOrEmpty(value))
                    throw new System.ArgumentNullException("value");
                _nazwaTabeli = value;
            }
        }

        /// <summary>
        /// Pobiera lub ustawia nazwę atrybutu kontrolowanego.
        /// </summary>
        public string NazwaAtrybutu
        {
            get { return _nazwaAtrybutu; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new System.ArgumentNullException("value");
                _nazwaAtrybutu = value;
            }
        }

        /// <summary>
        /// The base class uses these names to locate the checked value.
        /// </summary>
        protected override string DajNazweTabeli()
        {
            return NazwaTabeli;
        }

        protected override string DajNazweAtrybutu()
        {
            return NazwaAtrybutu;
        }

        /// <summary>
        /// Returns null when the table is absent. Otherwise only current objects pass the lifecycle
        /// filter, so historical versions are never checked.
        /// </summary>
        protected override DataTable DajKontrolowanaTabele()
        {
            DataTable tabelaZrodlowa = DataSet.Tables[NazwaTabeli];
            if (tabelaZrodlowa == null)
                return null;
            return NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(tabelaZrodlowa, FiltrNaPodstawieCykluZycia.Aktualne);
        }
    }
}
