/*
 * Carries eight optional values, made up of text, Int64 identifiers and dates, as a
 * DataContractSerializer contract with every property marked DataMember. Each property reads and
 * writes its own private field with no checks, so the serializer and callers see exactly what was
 * stored. There is no constructor, so every value starts as null.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    [DataContract]
    public class QueryParamsDokumenty
    {
        /// <summary>
        /// The fields themselves are not data members; only the properties are, so a field can be
        /// renamed freely, while the property names form the wire names.
        /// </summary>
        private String _Oznaczenie;
        private Nullable<Int64> _IdRodzDok;
        private String _Sygnatura;
        private Nullable<Int64> _IdWystawiajacego;
        private Nullable<DateTime> _DataWplywuDo;
        private Nullable<DateTime> _DataWplywuOd;
        private Nullable<DateTime> _DataWydaniaOd;
        private Nullable<DateTime> _DataWydaniaDo;

        [DataMember]
        public String Oznaczenie
        {
            get { return this._Oznaczenie; }
            set { this._Oznaczenie = value; }
        }

        [DataMember]
        public Nullable<Int64> IdRodzDok
        {
            get { return this._IdRodzDok; }
            set { this._IdRodzDok = value; }
        }

        [DataMember]
        public String Sygnatura
        {
            get { return this._Sygnatura; }
            set { this._Sygnatura = value; }
        }

        [DataMember]
        public Nullable<Int64> IdWystawiajacego
        {
            get { return this._IdWystawiajacego; }
            set { this._IdWystawiajacego = value; }
        }

        /// <summary>
        /// Nothing relates the Od and Do dates to each other. Setting only one of them, or a pair
        /// in either order, is stored exactly as given.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DataWplywuDo
        {
            get { return this._DataWplywuDo; }
            set { this._DataWplywuDo = value; }
        }

        [DataMember]
        public Nullable<DateTime> DataWplywuOd
        {
            get { return this._DataWplywuOd; }
            set { this._DataWplywuOd = value; }
        }

        [DataMember]
        public Nullable<DateTime> DataWydaniaOd
        {
            get { return this._DataWydaniaOd; }
            set { this._DataWydaniaOd = value; }
        }

        [DataMember]
        public Nullable<DateTime> DataWydaniaDo
        {
            get { return this._DataWydaniaDo; }
            set { this._DataWydaniaDo = value; }
        }
    }
}
