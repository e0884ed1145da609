/*
 * Carries one Arkusz record as a data contract. The common object fields live in the DDGObiekt
 * base; this class adds NrArkusza, IdObrebu, KodObrebu and NazwaObrebu, four administrative unit
 * names, a Geometry and the three IIP identifier values. DataContractSerializer sends only the
 * [DataMember] properties. Clone rebuilds a copy by feeding every field, inherited ones included,
 * back into the full constructor, so that constructor's parameter list and Clone's argument list
 * must change together.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	/// <summary>
	/// KlasaObiektu has no [DataMember] and no setter, so it is not sent; a deserialized DDGArkusz
	/// reports Arkusz from its type alone.
	/// </summary>
	[DataContract]
	public class DDGArkusz : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        #region Pola prywatne

        private Int64? _IdObrebu;
        private string _NrArkusza;
        private string _KodObrebu;
        private string _NazwaObrebu;
        private Geometry _Geometria;
        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;
        private string _NazwaWojewodztwa;
        private string _NazwaPowiatu;
        private string _NazwaGminy;
        private string _NazwaJednostkiEwidencyjnej;

        #endregion //Pola prywatne

		#region Właściwości

        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Arkusz; }
        }
        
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
        public Int64? IdObrebu
        {
            get { return _IdObrebu; }
            set { _IdObrebu = value; }
        }

        [DataMember]
        public string NrArkusza
        {
            get { return _NrArkusza; }
            set { _NrArkusza = value; }
        }

        [DataMember]
        public string NazwaObrebu
        {
            get { return _NazwaObrebu; }
            set { _NazwaObrebu = value; }
        }

        [DataMember]
        public string KodObrebu
        {
            get { return _KodObrebu; }
            set { _KodObrebu = value; }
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

		#endregion //Właściwości 

		#region Konstruktory

        /// <summary>
        /// These four name properties sit in the constructors region but are ordinary serialized
        /// members; each has a matching constructor parameter and Clone argument.
        /// </summary>
        [DataMember]
        public string NazwaWojewodztwa
        {
            get { return _NazwaWojewodztwa; }
            set { _NazwaWojewodztwa = value; }
        }

        [DataMember]
        public string NazwaPowiatu
        {
            get { return _NazwaPowiatu; }
            set { _NazwaPowiatu = value; }
        }

        [DataMember]
        public string NazwaGminy
        {
            get { return _NazwaGminy; }
            set { _NazwaGminy = value; }
        }

        [DataMember]
        public string NazwaJednostkiEwidencyjnej
        {
            get { return _NazwaJednostkiEwidencyjnej; }
            set { _NazwaJednostkiEwidencyjnej = value; }
        }
               
        /// <summary>
        /// Calls base() and sets nothing here, so every field of this class stays null until a
        /// setter runs.
        /// </summary>
        public DDGArkusz():base()
		{			
		}

        /// <summary>
        /// The first eight parameters and the last two go to the DDGObiekt base in base(...) order,
        /// and the ones in between fill this class's fields. nazwaWojewodztwa, nazwaPowiatu,
        /// nazwaGminy, nazwaJednostkiEwidencyjnej and nrArkusza are five strings in a row, so a
        /// caller or Clone that swaps two of them still compiles and silently stores values in the
        /// wrong properties.
        /// </summary>
        public DDGArkusz(Int64? idObiektu,
                         Int64? idInstancji,
                         Int64? idPowiatu,
                         EStatusObiektu? status,
                         DateTime? dataUtw,
                         DateTime? datawer,
                         DateTime? dataArch,
                         DateTime? dataStanuNaDzien,
                         string nazwaWojewodztwa,
                         string nazwaPowiatu,
                         string nazwaGminy,
                         string nazwaJednostkiEwidencyjnej,
                         string nrArkusza,
                         Int64? idObrebu,
                         string kodObrebu,
                         string nazwaObrebu,
                         Geometry geometria,
                         string iipPrzestrzenNazw,
                         string iipLokalnyId, 
                         DateTimeOffset? iipWersjaId,
                         Int64? zmianaWerId,
                         Int64? zmianaArchId):
            base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
		{
            // Fields are assigned directly, not through the properties, with no validation; a null
            // argument is stored as null.
            this._NrArkusza = nrArkusza;

            this._IdObrebu = idObrebu;
            this._KodObrebu = kodObrebu;
            this._NazwaObrebu = nazwaObrebu; 
            
            this._Geometria = geometria;

            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;

            this._NazwaGminy = nazwaGminy;
            this._NazwaPowiatu = nazwaPowiatu;
            this._NazwaWojewodztwa = nazwaWojewodztwa;
            this._NazwaJednostkiEwidencyjnej = nazwaJednostkiEwidencyjnej;
		}
		
		#endregion
		
		#region Metody

		/// <summary>
		/// Returns a new DDGArkusz built with the full constructor from the current field values,
		/// inherited fields included. Geometria is passed as the same field value, with no separate
		/// copy made here. A field added to the class must be added both to the constructor and to
		/// this argument list, or clones will lose it.
		/// </summary>
		public override object Clone ()
		{
			
			return new DDGArkusz(this._idObiektu, this._idInstancjiObiektu, this._idPowiatu, this._status, this._dataUtw, this._dataWer, this._dataArch, this._dataStanNaDzien, this._NazwaWojewodztwa, this._NazwaPowiatu, this._NazwaGminy, this._NazwaJednostkiEwidencyjnej, this._NrArkusza, this._IdObrebu, this._KodObrebu, this._NazwaObrebu, this._Geometria, this._iipPrzestrzenNazw, this._iipLokalnyId, this._iipWersjaId, this._zmianaWerId, this._zmianaArchId);
		}

		#endregion Metody
	}
}
