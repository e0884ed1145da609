/*
 * Holds one report row describing the subject of a change: JednRej, the notification log number,
 * municipality and precinct names, sheet and parcel numbers, and building and unit record numbers.
 * It is a plain serializable record of eight optional values. Unlike the DDGObiekt types, it has
 * no base class, no object class and no Clone.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGPrzedmiotZmianyRaportu
    {
        private string _jednRej;
        private string _nrDziennikaZgloszen;
        private string _nazwaGminy;
        private string _nazwaObrebu;
        private string _nrArkusza;
        private string _nrDzialki;
        /// <summary>
        /// Building and unit numbers are nullable longs, so null marks an absent value. The sheet
        /// and parcel numbers are strings and can hold any text.
        /// </summary>
        private long? _nrEwidencyjnyBudynku;
        private long? _nrEwidencyjnyLokalu;
        


        [DataMember]
        public string JednRej {
            get { return _jednRej; }
            set { _jednRej = value; }
        }

        [DataMember]
        public string NrDziennikaZgloszen {
            get { return _nrDziennikaZgloszen; }
            set { _nrDziennikaZgloszen = value; }
        }

        [DataMember]
        public string NazwaGminy {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }

        [DataMember]
        public string NazwaObrebu {
            get { return _nazwaObrebu; }
            set { _nazwaObrebu = value; }
        }

        [DataMember]
        public string NrArkusza {
            get { return _nrArkusza; }
            set { _nrArkusza = value; }
        }

        [DataMember]
        public string NrDzialki {
            get { return _nrDzialki; }
            set { _nrDzialki = value; }
        }

        [DataMember]
        public long? NrEwidencyjnyBudynku {
            get { return _nrEwidencyjnyBudynku; }
            set { _nrEwidencyjnyBudynku = value; }
        }

        [DataMember]
        public long? NrEwidencyjnyLokalu {
            get { return _nrEwidencyjnyLokalu; }
            set { _nrEwidencyjnyLokalu = value; }
        }

        /// <summary>
        /// Leaves all eight values null, so callers set them through the properties.
        /// </summary>
        public DDGPrzedmiotZmianyRaportu() {
        }
    }
}
