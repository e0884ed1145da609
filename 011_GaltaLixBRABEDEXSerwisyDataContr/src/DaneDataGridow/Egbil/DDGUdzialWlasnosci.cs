/*
 * Represents an ownership share as a DDGUdzial whose class is always UdzialWlasnosci. It adds no
 * fields: the full constructor forwards each argument, including the share kind, to DDGUdzial in
 * the same order. The parameterless constructor leaves filling the object to a serializer or
 * caller.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGUdzialWls : DDGUdzial
    {
        override public EKlasaObiektu KlasaObiektu
        {
            get
            {
                return EKlasaObiektu.UdzialWlasnosci;
            }
        }

        /// <summary>
        /// Unlike DDGUdzialDzierz, which always passes String.Empty, this constructor forwards the
        /// caller's rodzajUdzialu to the base, so the share kind can differ between ownership
        /// shares.
        /// </summary>
        public DDGUdzialWls(long? idObiektu,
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
        public DDGUdzialWls()
        {

        }
    }
}
