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
        /// Returns an empty string when the selection is not a key of the list.
        /// </summary>
        public override object WartoscDlaRaportu
        {
            get
            {
                // WybranaWartosc is used as a dictionary key here, not as a position. A missing
                // key yields an empty string.
                string tekst;
                if( WartosciListy.TryGetValue( _wybranaWartosc, out tekst ) )
                    return tekst;
                else
                    return string.Empty;
            }
        }
    }
}
