/*
 * Gives four directory paths read from the system parameter table, where a ParametrSystemowy is
 * looked up by KOD, and caches each in a static field. A cached path is read again when it is
 * empty or when Directory.Exists reports it missing. So a folder that is absent on disk costs a
 * database query on each access. Each read opens its own PolaczenieBazyDanych and disposes it at
 * the end of the using block. The four getters repeat the same steps with a different key and
 * cache field.
 */
using System.IO;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.ObiektyPomocnicze
{
    public class LokalizacjaDanych
    {
        /// <summary>
        /// The KOD values that select each path's parameter row.
        /// </summary>
        private static string FS_ZAWIADOMIENIA = "FS_ZAWIADOMIENIA";
        private static string FS_ZAWIADOMIENIA_FTP = "FS_ZAWIADOMIENIA_FTP";
        private static string FS_ZAWIADOMIENIA_TMP = "FS_ZAWIADOMIENIA_TMP";
        private static string FS_ZLECENIA = "FS_ZLECENIA";

        /// <summary>
        /// The cache fields start as null, so the first access always queries the database.
        /// </summary>
        private static string _pelnaSciezkaZawiadomien = null;
        private static string _pelnaSciezkaZawiadomienFtp = null;
        private static string _pelnaSciezkaZawiadomienTmp = null;
        private static string _pelnaSciezkaZlecen = null;

        public static string PelnaSciezkaZawiadomien
        {
            get
            {
                // For example, a cached path whose folder was deleted fails Directory.Exists and
                // is fetched again, which picks up a changed parameter value.
                if (string.IsNullOrEmpty(_pelnaSciezkaZawiadomien) || !Directory.Exists(_pelnaSciezkaZawiadomien))
                {
                    using (var k = new PolaczenieBazyDanych())
                    {
                        var pojemnik = new ParametrSystemowy();
                        // Fills the container from the row whose KOD equals the key; WARTOSC then
                        // holds the path.
                        pojemnik.Pobierz(k.Kontekst, obj=>obj.KOD, FS_ZAWIADOMIENIA);
                        _pelnaSciezkaZawiadomien = pojemnik.WARTOSC;
                    }
                }
                // This is returned even if the fetched path still does not exist. If it is null or
                // empty, the next access queries again.
                return _pelnaSciezkaZawiadomien;
            }
        }

        /// <summary>
        /// Same cache-or-fetch steps, keyed by FS_ZAWIADOMIENIA_FTP.
        /// </summary>
        public static string PelnaSciezkaZawiadomienFtp
        {
            get
            {
                if (string.IsNullOrEmpty(_pelnaSciezkaZawiadomienFtp) || !Directory.Exists(_pelnaSciezkaZawiadomienFtp))
                {
                    using (var k = new PolaczenieBazyDanych())
                    {
                        var pojemnik = new ParametrSystemowy();
                        pojemnik.Pobierz(k.Kontekst, obj => obj.KOD, FS_ZAWIADOMIENIA_FTP);
                        _pelnaSciezkaZawiadomienFtp = pojemnik.WARTOSC;
                    }
                }
                return _pelnaSciezkaZawiadomienFtp;
            }
        }

        /// <summary>
        /// Same steps, keyed by FS_ZAWIADOMIENIA_TMP.
        /// </summary>
        public static string PelnaSciezkaZawiadomienTmp
        {
            get
            {
                if (string.IsNullOrEmpty(_pelnaSciezkaZawiadomienTmp) || !Directory.Exists(_pelnaSciezkaZawiadomienTmp))
                {
                    using (var k = new PolaczenieBazyDanych())
                    {
                        var pojemnik = new ParametrSystemowy();
                        pojemnik.Pobierz(k.Kontekst, obj => obj.KOD, FS_ZAWIADOMIENIA_TMP);
                        _pelnaSciezkaZawiadomienTmp = pojemnik.WARTOSC;
                    }
                }
                return _pelnaSciezkaZawiadomienTmp;
            }
        }

        /// <summary>
        /// Same steps, keyed by FS_ZLECENIA.
        /// </summary>
        public static string PelnaSciezkaZlecen
        {
            get
            {
                if (string.IsNullOrEmpty(_pelnaSciezkaZlecen) || !Directory.Exists(_pelnaSciezkaZlecen))
                {
                    using (var k = new PolaczenieBazyDanych())
                    {
                        var pojemnik = new ParametrSystemowy();
                        pojemnik.Pobierz(k.Kontekst, obj => obj.KOD, FS_ZLECENIA);
                        _pelnaSciezkaZlecen = pojemnik.WARTOSC;
                    }
                }
                return _pelnaSciezkaZlecen;
            }
        }
    }
}
