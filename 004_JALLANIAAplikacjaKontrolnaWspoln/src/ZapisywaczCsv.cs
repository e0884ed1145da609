/*
 * Writes table rows as CSV text to a TextWriter. Cells are separated by the first character of the
 * current culture's list separator.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{

    public class ZapisywaczCsv : IZapisywaczTabeli
    {
        private readonly TextWriter _zapisywacz;

        private readonly char _separator;

        private readonly char[] _znakiSpecjalne;

        public ZapisywaczCsv(TextWriter zapisywacz)
        {
            _zapisywacz = zapisywacz;
            _separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];
            _znakiSpecjalne = new[] {_separator, '\n', '\"'};
        }
        
        public void ZapiszWiersz(IList<string> wartosci)
        {
            for (var i = 0; i < wartosci.Count; i++)
            {
                // Null cells are written as empty text, and each row ends with WriteLine.
                ZapiszTekst(wartosci[i] ?? string.Empty, wartosci.Count, i);
            }

            _zapisywacz.WriteLine();
        }

        private void ZapiszTekst(string tekst, int liczba, int indeks)
        {
            // Special characters are detected before quotes are doubled. A cell containing the
            // separator, a line feed or a quote is wrapped in quotes, so a"b becomes "a""b".
            var zawieraZnakiSpecjalne = tekst.IndexOfAny(_znakiSpecjalne) >= 0;
            tekst = tekst.Replace("\"", "\"\"");
            if (zawieraZnakiSpecjalne)
            {
                _zapisywacz.Write("\"{0}\"", tekst);
            }
            else
            {
                _zapisywacz.Write(tekst);
            }

            if (indeks < liczba - 1)
            {
                _zapisywacz.Write(_separator);
            }
        }
    }

}
