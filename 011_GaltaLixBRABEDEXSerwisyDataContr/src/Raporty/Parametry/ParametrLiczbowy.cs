/*
 * ParametrLiczbowy holds an optional long and reports it unchanged.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ParametrLiczbowy : ParametrBRABEDEX
    {
        private long? _wartosc;

        [DataMember]
        public long? Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        /// <summary>
        /// The setter discards its value, so Typ stays ETPRLiczbowy.
        /// </summary>
        public override ETypParametruRaportu Typ
        {
            get { return ETypParametruRaportu.ETPRLiczbowy; }
            set { return; }
        }

        public override object WartoscDlaRaportu
        {
            // Boxing an empty long? gives a null reference, so an unset value reaches the report
            // as null.
            get { return _wartosc; }
        }
    }
}
