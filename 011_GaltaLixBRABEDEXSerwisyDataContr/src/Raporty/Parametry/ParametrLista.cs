namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Parameter with a fixed list of id-to-text choices.
    /// </summary>
    [DataContract]
    public class ParametrLista : ParametrBRABEDEX
    {
        private Dictionary<long, string> _wartosciListy;

        [DataMember]
        public Dictionary<long, string> WartosciListy
        {
            get { return _wartosciListy; }
            set { _wartosciListy = value; }
        }

        /// <summary>
        /// The selected choice.
        /// </summary>
        private uint _wybranaWartosc;
        [DataMember]
        public uint WybranaWartosc
        {
            get { return _wybranaWartosc; }
            set { _wybranaWartosc = value; }
        }

        public override ETypParametruRaportu Typ
        {
            get { return ETypParametruRaportu.ETPRLista; }
            set { return; }
        }

        /// <summary>
        /// Returns an empty string when the selection is not below the entry count.
        /// </summary>
        public override object WartoscDlaRaportu
        {
            get
            {
                // WybranaWartosc is used as a dictionary key here, not as a position. A missing
                // key makes the indexer throw KeyNotFoundException.
                if( WartosciListy.Count > _wybranaWartosc )
                    return WartosciListy[_wybranaWartosc];
                else
                    return string.Empty;
            }
        }
    }
}
