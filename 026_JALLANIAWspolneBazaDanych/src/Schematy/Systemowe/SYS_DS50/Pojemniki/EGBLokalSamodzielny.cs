/*
 * Maps one row of LOKALE_TMP and yields the single INSERT that saves it. A lazily built static
 * field map supplies the query text. It also supplies, through a deferred delegate, the parameters
 * read from this instance when the caller runs it.
 */
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using System;
using System.Linq.Expressions;
using JALLANIA.Wspolne.Szablony.Ogolne;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {


    public sealed class EGBLokalSamodzielny : EGBOgolnyObiektBaza<EGBLokalSamodzielny>, IEGBLokalSamodzielny {
        public const string TABELA = "LOKALE_TMP";

        public long IDBUDYNKU { get; set; }
        public long IDFUNUZYTLOK { get; set; }
        public string IDENTYFIKATOR { get; set; }
        public string NRLOKALU { get; set; }
        public Nieokreslony<long?> NRKONDYGNACJI { get; set; }
        public Nieokreslony<long?> WARTOSC { get; set; }
        public Nieokreslony<DateTimeOffset?> DATAWYCENY { get; set; }
        public Nieokreslony<decimal?> POWPOMPRZYN { get; set; }
        public Nieokreslony<string> KW { get; set; }
        public string DODATKOWEINFO { get; set; }
        public long LICZBAPOMPRZYN { get; set; }
        public long LICZBAIZB { get; set; }
        public decimal POWUZYT { get; set; }
        public long CZYODREBNANIERUCH { get; set; }

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The query text is fixed when this item is produced. The parameter delegate reads the
            // properties later, when the caller invokes it, so later changes to the object are
            // still picked up.
            yield return new DaneWykonania() {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        public EGBLokalSamodzielny() { }

        /// <summary>
        /// Nieokreslony-typed properties are registered through Dodaj_NO and plain ones through
        /// Dodaj. A property that is not registered here is not part of the map that the insert is
        /// built from, so a new column needs an entry in this list.
        /// </summary>
        static Lazy<PolaObiektu<EGBLokalSamodzielny>> pola = ObiektRozszerzenia.UtworzPola<EGBLokalSamodzielny>(pola =>
        {

            pola.InicjujPolaEGBOgolnegoObiektu();

            pola.Dodaj(x => x.IDBUDYNKU);
            pola.Dodaj(x => x.IDFUNUZYTLOK);
            pola.Dodaj(x => x.IDENTYFIKATOR);
            pola.Dodaj(x => x.NRLOKALU);
            pola.Dodaj_NO(x => x.NRKONDYGNACJI);
            pola.Dodaj_NO(x => x.WARTOSC);
            // DATAWYCENY is the only field here that passes an extra argument to Dodaj_NO:
            // DaneWykonania.KonwertujParametr. The other Nieokreslony fields are registered
            // without one.
            pola.Dodaj_NO(
                x => x.DATAWYCENY, 
                DaneWykonania.KonwertujParametr);
            pola.Dodaj_NO(x => x.POWPOMPRZYN);
            pola.Dodaj_NO(x => x.KW);
            pola.Dodaj(x => x.DODATKOWEINFO);
            pola.Dodaj(x => x.LICZBAPOMPRZYN);
            pola.Dodaj(x => x.LICZBAIZB);
            pola.Dodaj(x => x.POWUZYT);
            pola.Dodaj(x => x.CZYODREBNANIERUCH);
        });
    }
}
