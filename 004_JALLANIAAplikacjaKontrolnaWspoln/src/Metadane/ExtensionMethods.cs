/*
 * Maps file-type and template-variant objects from the control libraries onto the enums stored in
 * MetadaneKontroli. Anything that does not match falls back to Nieokreslony.
 */
using System;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.AplikacjaKontrolna.Wspolne.Metadane
{
    public static class ExtensionMethods
    {
        public static MetadaneKontroli.ETypPliku KonwertujTypPliku(this JALLANIA.Kontrole.TypPliku pTypPliku)
        {
            // Starts at Nieokreslony, so any Id not listed below keeps it; string switch matching
            // is exact and case-sensitive, so "EGIB_I" also gives Nieokreslony, as does a null Id.
            MetadaneKontroli.ETypPliku typPliku = MetadaneKontroli.ETypPliku.Nieokreslony;

            switch (pTypPliku.Id)
            {
                case "egib_i":
                    typPliku = MetadaneKontroli.ETypPliku.Egib;
                    break;
                case "egib_r":
                    typPliku = MetadaneKontroli.ETypPliku.EgibRoznicowy;
                    break;
                case "egib_nkw":
                    typPliku = MetadaneKontroli.ETypPliku.Egib2Nkw;
                    break;
                case "egib_op":
                    typPliku = MetadaneKontroli.ETypPliku.Egib2Op;
                    break;
                case "nkw_egib":
                    typPliku = MetadaneKontroli.ETypPliku.Nkw2Egib;
                    break;
                case "jallania_egib":
                    typPliku = MetadaneKontroli.ETypPliku.Jallania2Egib;
                    break;
                case "jallania_arimr":
                    typPliku = MetadaneKontroli.ETypPliku.Jallania2Arimr;
                    break;

            }

            return typPliku;
        }

        public static MetadaneKontroli.ETypKontroli KonwertujTypKontroli(this ControlTemplateVariant variant)
        {
            // Expects a non-null Id, compared case-insensitively so "egib" passes; the Name checks
            // below are exact, case-sensitive matches, and any other EGiB name gives Nieokreslony.
            if (variant.Id.ToUpperInvariant() != "EGIB")
            {
                return MetadaneKontroli.ETypKontroli.Nieokreslony;
            }

            if (variant.Name == "EGiB - zasilenie CR JALLANIA")
            {
                return MetadaneKontroli.ETypKontroli.JALLANIA;
            }
            if (variant.Name == "EGiB - zgodność z rozporządzeniem EGiB")
            {
                return MetadaneKontroli.ETypKontroli.EGIB;
            }
            return MetadaneKontroli.ETypKontroli.Nieokreslony;

        }
    }
}
