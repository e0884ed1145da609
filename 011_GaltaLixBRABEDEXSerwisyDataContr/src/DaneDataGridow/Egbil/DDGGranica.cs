/*
 * Carries one Granica record as a data contract. Common object fields come from the DDGObiekt
 * base, and this class adds only NrGranicy, a Geometry and the three IIP identifier values. Clone
 * copies an object by passing every field, inherited ones first, back through the full
 * constructor.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	/// <summary>
	/// Serialized through its [DataMember] properties only, so KlasaObiektu, being read-only and
	/// unmarked, is not sent and reads Granica on any DDGGranica. There is no parameterless
	/// constructor, so every instance created in code goes through the full constructor.
	/// </summary>
	[DataContract]
	public class DDGGranica : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        #region Pola prywatne

        private string _NrGranicy;
        private Geometry _Geometria;
        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;

        #endregion //Pola prywatne

		#region Właściwości
        
		#region IIdentyfikatorIIP

        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw;}
            set { _iipPrzestrzenNazw = value;}
        }
        [DataMember]
        public string IIPLokalnyId
        {
            get { return _iipLokalnyId;}
            set { _iipLokalnyId = value;}
        }
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId;}
            set { _iipWersjaId = value;}
        }

		#endregion IIdentyfikatorIIP

		#region Cechy

        [DataMember]
        public string NrGranicy
        {
            get { return _NrGranicy; }
            set { _NrGranicy = value; }
        }

		#endregion // Cechy


		#region IObiektGraficzny
        /// <summary>
        /// Współrzędne
        /// </summary>
        [DataMember]
        public Geometry Geometria
        {
            get { return _Geometria; }
            set { _Geometria = value; }
        }
		#endregion IObiektGraficzny

        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Granica; }
        }

		#endregion //Właściwości 

		#region Konstruktory

		/// <param name="idObiektu">wewnętrzny identyfikator</param>
		/// <param name="idInstancji">idInstancjiObiektu</param>
		/// <param name="idPowiatu">IdPowiatu.</param>
		/// <param name="status">Status.</param>
		/// <param name="dataUtw">DataUtw.</param>
		/// <param name="datawer">Data weryfikłacji</param>
		/// <param name="dataArch">Daa archiwizacji</param> 
		/// <param name="dataStanuNaDzien">Data stanunNaDzień.</param>
		/// <param name="nrGranicy">Nr granicy.</param>
		/// <param name="geometria">Geometria</param>
		/// <param name="iipPrzestrzenNazw">IIP Przestrzeń Nazw</param>
		/// <param name="iipLokalnyId">IIP Lokalny Id</param>
		/// <param name="iipWersjaId">IIP Wersja Id</param>
        public DDGGranica(	Int64? idObiektu, 
                            Int64? idInstancji, 
                            Int64? idPowiatu, 
                            EStatusObiektu? status, 
                            DateTime? dataUtw, 
                            DateTime? datawer, 
                            DateTime? dataArch, 
                            DateTime? dataStanuNaDzien, 

                            string nrGranicy, 

                            Geometry geometria,
                            string iipPrzestrzenNazw,
                            string iipLokalnyId,
                            DateTimeOffset? iipWersjaId,
                            Int64? zmianaWerId,
                            Int64? zmianaArchId) : 
				base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
		{
			
            // The first eight arguments and the last two have already gone to the base
            // constructor; here the remaining five are stored as given, null included, with no
            // checks.
            this._NrGranicy = nrGranicy;
            this._Geometria = geometria;
            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;
		}
		
		#endregion

		#region Metody
		/// <summary>
		/// Returns a new DDGGranica built by the full constructor from the current fields, base
		/// fields first in base order, and Geometria is handed over as the same field value. Unlike
		/// the reflection Clone of DDGObiektZProstymKlonowaniem, this argument list is written by
		/// hand, so any field added to the class must be added here and to the constructor.
		/// </summary>
		override public object Clone ()
		{
			
			return new DDGGranica(this._idObiektu, this._idInstancjiObiektu, this._idPowiatu, this._status, this._dataUtw, this._dataWer, this._dataArch, this._dataStanNaDzien, this._NrGranicy, this._Geometria, this._iipPrzestrzenNazw, this._iipLokalnyId, this._iipWersjaId, this._zmianaWerId, this._zmianaArchId);
		}

		#endregion Metody
	}
}
