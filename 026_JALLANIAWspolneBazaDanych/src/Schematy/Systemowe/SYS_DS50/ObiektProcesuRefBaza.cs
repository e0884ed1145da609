/*
 * Bases for process objects that point to a general EGB object through ObiektRef. Saving works as
 * in ObiektProcesuBaza: ZapiszDane yields the work and Zapisz passes it to the connection context.
 * The versioned variant stores no dates or change ids of its own and reads them all from
 * ObiektRef.
 */
using System;
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
    public abstract class ObiektProcesuRefBaza<TObiektRef>
        : IObiektProcesuRef<TObiektRef>
        , IObiektProcesuZapisywalny
        where TObiektRef : IEGBOgolnyObiekt
    {
        protected abstract IEnumerable<IDaneWykonania> ZapiszDane();

        public TObiektRef ObiektRef { get; set; }
        public long PROC_ID { get; set; }
        public long ID { get; set; }

        public void Zapisz(IKontekstZapisu kontekstZapisu)
        {
            kontekstZapisu.KontekstPolaczenia.Wykonaj(ZapiszDane());
        }
    }

    public abstract class ObiektProcesuWersjonowanyRefBaza<TObiektRef>
        : ObiektProcesuRefBaza<TObiektRef>
        , IObiektProcesuWersjonowanyRef<TObiektRef>
        where TObiektRef : IEGBOgolnyObiekt
    {
        /// <summary>
        /// These getters dereference ObiektRef on every read, so reading them before ObiektRef is
        /// set throws NullReferenceException.
        /// </summary>
        public DateTimeOffset DATAUTW { get { return ObiektRef.DATAUTW; } }
        public DateTimeOffset DATAWER { get { return ObiektRef.DATAWER; } }
        public DateTimeOffset? DATAARCH { get { return ObiektRef.DATAARCH; } }
        public long ZMIANA_WER_ID { get { return ObiektRef.ZMIANA_WER_ID; } }
        public long? ZMIANA_ARCH_ID { get { return ObiektRef.ZMIANA_ARCH_ID; } }
    }
}
