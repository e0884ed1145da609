/*
 * Represents a lease share as a DDGUdzial whose class is always UdzialDzierzawy. It adds no fields
 * of its own: the full constructor forwards everything to DDGUdzial, and the parameterless one
 * leaves the object for a serializer or caller to fill.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGUdzialDzierz : DDGUdzial
    {
        override public EKlasaObiektu KlasaObiektu
        {
            get
            {
                return EKlasaObiektu.UdzialDzierzawy;
            }
        }

        /// <summary>
        /// Takes no share-kind argument and passes String.Empty to the base in that position. A
        /// lease share therefore always reaches DDGUdzial with an empty share kind, while udzial,
        /// the share value itself, is forwarded as given.
        /// </summary>
        public DDGUdzialDzierz(long? idObiektu,
            long? idInstancji,
            long? idPowiatu,
            EStatusObiektu? status, 
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            string udzial, long? idPodmiotuEwid, long? idGminy, EKlasaObiektu? rodzajPodmiotu,
            string nazwaPodmiotuEwid, long? idJednRej, long? idInstancjiJednRej, string nazwaGminy, string nazwaObrebu, string nrJednRejPelny,
            string systemZrodlowy, DateTime? dataImportu, string grupaRejestrowa, string jednostkaRejestrowa,
            string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,
            long? zmianaWerId,
            long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
                String.Empty, udzial, idPodmiotuEwid, idGminy, rodzajPodmiotu, nazwaPodmiotuEwid,
                idJednRej, idInstancjiJednRej, nazwaGminy, nazwaObrebu, nrJednRejPelny,
                systemZrodlowy, dataImportu, grupaRejestrowa, jednostkaRejestrowa,
                iipPrzestrzenNazw, iipLokalnyId, iipWersjaId,
                zmianaWerId, zmianaArchId)
        {
        }
        /// <summary>
        /// Implicitly calls DDGUdzial's parameterless constructor and sets nothing else.
        /// </summary>
        public DDGUdzialDzierz()
        {

        }
    }
}
