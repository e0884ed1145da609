/*
 * Represents a holding share as a DDGUdzial whose class is always UdzialWladania. It keeps no
 * state of its own and offers three constructors. The first takes the common share values. The
 * second also carries holding kind, validity start date, validity description, unit identifier and
 * unit type id. The third is parameterless. Both full constructors hand their arguments to
 * DDGUdzial unchanged and in the same order.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGUdzialWld : DDGUdzial
    {
        /// <summary>
        /// Fixed to UdzialWladania, so objects from any of the three constructors report the same
        /// class whatever values they carry.
        /// </summary>
        override public EKlasaObiektu KlasaObiektu
        {
            get
            {
                return EKlasaObiektu.UdzialWladania;
            }
        }

        /// <summary>
        /// Forwards only the common share values; the five holding-specific values of the longer
        /// overload are not passed from here at all.
        /// </summary>
        public DDGUdzialWld(long? idObiektu,
            long? idInstancji,
            long? idPowiatu, 
            EStatusObiektu? status, 
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            string rodzajUdzialu, string udzial, long? idPodmiotuEwid, long? idGminy, EKlasaObiektu? rodzajPodmiotu,
            string nazwaPodmiotuEwid, long? idJednRej, long? idInstancjiJednRej, string nazwaGminy, string nazwaObrebu, string nrJednRejPelny,
            string systemZrodlowy, DateTime? dataImportu, string grupaRejestrowa, string jednostkaRejestrowa,
            string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,
            long? zmianaWerId,
            long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
                rodzajUdzialu, udzial, idPodmiotuEwid, idGminy, rodzajPodmiotu, nazwaPodmiotuEwid,
                idJednRej, idInstancjiJednRej, nazwaGminy, nazwaObrebu, nrJednRejPelny,
                systemZrodlowy, dataImportu, grupaRejestrowa, jednostkaRejestrowa,
                iipPrzestrzenNazw, iipLokalnyId, iipWersjaId,
                zmianaWerId, zmianaArchId)
        {
        }

        /// <summary>
        /// Same leading parameters as the shorter overload, then the holding kind, a nullable
        /// validity start date, a validity description, a unit identifier string and a nullable
        /// unit type id. The base call appends these after the two change ids. Callers must keep
        /// that tail in order, since swapping any two of its three strings would still compile.
        /// </summary>
        public DDGUdzialWld(long? idObiektu,
            long? idInstancji,
            long? idPowiatu, 
            EStatusObiektu? status, 
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            string rodzajUdzialu, string udzial, long? idPodmiotuEwid, long? idGminy, EKlasaObiektu? rodzajPodmiotu,
            string nazwaPodmiotuEwid, long? idJednRej, long? idInstancjiJednRej, string nazwaGminy, string nazwaObrebu, string nrJednRejPelny,
            string systemZrodlowy, DateTime? dataImportu, string grupaRejestrowa, string jednostkaRejestrowa,
            string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,
            long? zmianaWerId,
            long? zmianaArchId,
            string rodzajWladania, DateTime? waznyOd, string opisWaznosci,
            string identyfikatorJednostki, long? rodzJednRej)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
                rodzajUdzialu, udzial, idPodmiotuEwid, idGminy, rodzajPodmiotu, nazwaPodmiotuEwid,
                idJednRej, idInstancjiJednRej, nazwaGminy, nazwaObrebu, nrJednRejPelny,
                systemZrodlowy, dataImportu, grupaRejestrowa, jednostkaRejestrowa,
                iipPrzestrzenNazw, iipLokalnyId, iipWersjaId,
                zmianaWerId, zmianaArchId,
                rodzajWladania, waznyOd, opisWaznosci,identyfikatorJednostki, rodzJednRej)
        { 
        }
        /// <summary>
        /// Implicitly calls DDGUdzial's parameterless constructor and sets nothing else.
        /// </summary>
        public DDGUdzialWld()
        {

        }
    }
}
