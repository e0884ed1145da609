/*
 * Generic bases for EGB process objects, typed on the derived class itself. The versioned base
 * adds the IIP space, id and version. The general base adds ZMIANA_WER_ID and a nullable
 * ZMIANA_ARCH_ID on top.
 */
using System;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
    public abstract class EGBObiektBaza<T>
        : ObiektProcesuBaza<T>
        , IEGBObiekt
        where T : EGBObiektBaza<T>
    {
    }

    /// <summary>
    /// Inherits DATAUTW, DATAWER and DATAARCH from ObiektProcesuWersjonowanyBaza, so the IIP
    /// properties sit beside those dates.
    /// </summary>
    public abstract class EGBObiektWersjonowanyBaza<T>
        : ObiektProcesuWersjonowanyBaza<T>
        , IEGBObiektWersjonowany
        where T : EGBObiektWersjonowanyBaza<T>
    {
        public string IIP_PRZESTRZEN { get; set; }
        public string IIP_ID { get; set; }
        public DateTimeOffset IIP_WERSJA { get; set; }
    }

    public abstract class EGBOgolnyObiektBaza<T>
        : EGBObiektWersjonowanyBaza<T>
        , IEGBOgolnyObiekt
        where T : EGBOgolnyObiektBaza<T>
    {
        public long ZMIANA_WER_ID { get; set; }
        public long? ZMIANA_ARCH_ID { get; set; }
    }
}
