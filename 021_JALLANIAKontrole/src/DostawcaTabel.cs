using System.Data;
using System.Linq;

namespace JALLANIA.Kontrole
{
    /// <summary>
    ///     Dostawca tabel, które zwraca wcześniej dostarczone wiersze.
    /// </summary>
    public class DostawcaTabel : IDostawcaTabel
    {
        /// <summary>
        /// The life-cycle filter is fixed when the object is built and applies to every table it
        /// hands out.
        /// </summary>
        private readonly DataSet DataSet;
        private readonly FiltrNaPodstawieCykluZycia FiltrNaPodstawieCykluZycia;

        /// <summary>
        ///     Tworzy nową instancję <see cref="DostawcaTabel" />.
        /// </summary>
        /// <param name="dataSet">Zbiór danych, na przykład załadowany za pomocą <see cref="GmlZbiorDanych" />.</param>
        /// <param name="filtr">Filtr na cykl życia obiektu (EGB).</param>
        public DostawcaTabel(DataSet dataSet, FiltrNaPodstawieCykluZycia filtr = JALLANIA.Kontrole.FiltrNaPodstawieCykluZycia.Aktualne)
        {
            DataSet = dataSet;
            FiltrNaPodstawieCykluZycia = filtr;
        }

        public DataTable DajTabele(string nazwaTabeli, string filtr = null)
        {
            var tabela = DataSet.Tables[nazwaTabeli];
            // An unknown table name gives null, not an exception.
            if (tabela == null)
                return null;

            // Filtr
            var wynik = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(tabela, FiltrNaPodstawieCykluZycia);

            if (!string.IsNullOrEmpty(filtr))
            {
                // Clone copies only the schema, and ImportRow then fills the new table, so the
                // result never shares rows with the data set.
                var tabelaWynikowa = wynik.Clone();
                foreach (var wiersz in wynik.Select(filtr))
                {
                    tabelaWynikowa.ImportRow(wiersz);
                }
                return tabelaWynikowa;
            }
            else
            {
                // Reference equality shows that the filter returned the source table itself.
                if (tabela == wynik)
                {
                    // oczekujemy, że zwracana tabela może być modyfikowana, 
                    // więc musi być to kopia od tabeli wyjściowej
                    return wynik.Copy();
                }
                else
                {
                    // tabela już jest kopią z FiltrujNaPodstawieCykluZycia,
                    // można bezpiecznie zwrócić.
                    return wynik;
                }
            }
        }
    }
}
