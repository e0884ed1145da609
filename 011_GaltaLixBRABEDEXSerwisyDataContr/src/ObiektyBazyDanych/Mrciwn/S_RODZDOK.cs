/*
 * Describes one entry of a lookup keyed by IDRODZDOK for WCF transfer. Every member is a
 * DataMember property that only stores and returns its private field.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RODZDOK
    {
        private Int64 _IDRODZDOK;
        private String _KODRODZDOK;
        private String _OPISRODZDOK;
        private Int64 _PRIORYTET;
        private Int64 _CZYAKTYWNY;
        private String _NAZWADOGRIDA;

        [DataMember]
        public Int64 IDRODZDOK { get { return _IDRODZDOK; } set { _IDRODZDOK = value; } }

        [DataMember]
        public String KODRODZDOK { get { return _KODRODZDOK; } set { _KODRODZDOK = value; } }

        [DataMember]
        public String OPISRODZDOK { get { return _OPISRODZDOK; } set { _OPISRODZDOK = value; } }

        [DataMember]
        public Int64 PRIORYTET { get { return _PRIORYTET; } set { _PRIORYTET = value; } }

        [DataMember]
        public Int64 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

        /// <summary>
        /// NAZWADOGRIDA is a separate string from OPISRODZDOK, so setting one does not fill the
        /// other. A caller that reads only NAZWADOGRIDA sees null until it is set.
        /// </summary>
        [DataMember]
        public String NAZWADOGRIDA { get { return _NAZWADOGRIDA; } set { _NAZWADOGRIDA = value; } }

    }

}
