/*
 * Bases for process objects that save themselves. A derived class supplies ZapiszDane, Zapisz
 * hands that sequence to the save context's connection, and the versioned base adds creation,
 * version and archive dates.
 */
using System;
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
    public abstract class ObiektProcesuBaza<T>
        : IObiektProcesuZapisywalny
        where T : ObiektProcesuBaza<T>
    {
        protected abstract IEnumerable<IDaneWykonania> ZapiszDane();

        public long PROC_ID { get; set; }
        public long ID { get; set; }

        public void Zapisz(IKontekstZapisu kontekstZapisu)
        {
            kontekstZapisu.KontekstPolaczenia.Wykonaj(ZapiszDane());
        }

        /// <summary>
        /// Field mappings, one Lazy per table name. Being static in a generic class, each derived T
        /// gets its own dictionary. It is a plain Dictionary with no locking.
        /// </summary>
        internal readonly static IDictionary<string, Lazy<PolaObiektu<T>>> PolaTabel
            = new Dictionary<string, Lazy<PolaObiektu<T>>>();
    }

    public abstract class ObiektProcesuWersjonowanyBaza<T>
        : ObiektProcesuBaza<T>
        , IObiektWersjonowany
        where T : ObiektProcesuWersjonowanyBaza<T>
    {
        public DateTimeOffset DATAUTW { get; set; }
        public DateTimeOffset DATAWER { get; set; }
        public DateTimeOffset? DATAARCH { get; set; }
    }
}
