/*
 * WyborDanych is a flag with an Id. It derives from ParametrBase directly, so it has no ParamId
 * and no WartoscDlaRaportu.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Runtime.Serialization;

    [DataContract]
    public class WyborDanych : ParametrBase
    {
        long _id;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        bool _wartosc;

        [DataMember]
        public bool Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        /// <summary>
        /// Reports ETPRLogiczny, the same tag as ParametrLogiczny, and discards any value set.
        /// </summary>
        public override ETypParametruRaportu Typ
        {
            get { return ETypParametruRaportu.ETPRLogiczny; }
            set { return; }
        }
    }
}
