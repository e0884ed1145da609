/*
 * A serializable data contract of four string values, each a plain property over a private field;
 * only Odbiorca and Adres are marked required.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    [DataContract]
    public class InformacjaOUdostepnianiuDanych
    {

        private String _Sprawa;
        [DataMember(IsRequired = false)]
        public String Sprawa
        {
            get { return _Sprawa; }
            set { _Sprawa = value; }
        }


        private String _Zakres;

        [DataMember(IsRequired = false)]
        public String Zakres
        {
            get { return _Zakres; }
            set { _Zakres = value; }
        }

        private String _Odbiorca;
        /// <summary>
        /// IsRequired = true makes the DataContractSerializer reject incoming data that lacks an
        /// Odbiorca element; an element sent as nil is still accepted.
        /// </summary>
        [DataMember(IsRequired = true)]
        public String Odbiorca
        {
            get { return _Odbiorca; }
            set { _Odbiorca = value; }
        }



        private String _Adres;

        /// <summary>
        /// Required in the same way as Odbiorca, so a payload without Adres fails to deserialize.
        /// </summary>
        [DataMember(IsRequired = true)]
        public String Adres
        {
            get { return _Adres; }
            set { _Adres = value; }
        }

    }
}
