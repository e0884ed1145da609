/*
 * ParametryRaportu describes what a report offers: its parameter groups, its available output
 * formats and a flag named InfoOUdostepnianiuDanych.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ParametryRaportu
    {
        /// <summary>
        /// No constructor creates these lists, so both stay null until a caller or an incoming
        /// message sets them.
        /// </summary>
        private List<GrupaParametrowRaportu> _GrupyParametrow;
        [DataMember]
        public List<GrupaParametrowRaportu> GrupyParametrow
        {
            get { return _GrupyParametrow; }
            set { _GrupyParametrow = value; }
        }

        private List<FormatRaportu> _DostepneFormaty;

        [DataMember]
        public List<FormatRaportu> DostepneFormaty
        {
            get { return _DostepneFormaty; }
            set { _DostepneFormaty = value; }
        }


        private bool _InfoOUdostepnianiuDanych;
       
        [DataMember]
        public bool InfoOUdostepnianiuDanych
        {
            get { return _InfoOUdostepnianiuDanych; }
            set { _InfoOUdostepnianiuDanych = value; }
        }
    }
}
