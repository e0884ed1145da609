using System;
using System.IO;

namespace Pelrenor.JALLANIA.Broker.Wspolne.ObiektyPomocnicze
{
    public static class LokalizacjaAplikacji
    {
        /// <summary>
        /// Tworzy nowy, pusty katalog tymczasowy i zwraca jego lokalizację; wywołujący usuwa go po użyciu.
        /// </summary>
        public static string ZwrocKatalogTymczasowy()
        {
            var katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            return katalog;
        }

        /// <summary>
        /// Lokalizacja w katalogu aplikacji, np. ("xsd", "NaglowekZawiadomienia.xsd").
        /// </summary>
        public static string ZwrocPodkatalogAplikacji(params string[] elementySciezki)
        {
            var lokalizacja = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var element in elementySciezki)
                lokalizacja = Path.Combine(lokalizacja, element);
            return lokalizacja;
        }
    }
}
