/*
 * ParametrLogiczny holds a bool and gives it, boxed, as the report value.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ParametrLogiczny : ParametrBRABEDEX
    {
        private bool _wartosc;

        [DataMember]
        public bool Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        /// <summary>
        /// The setter ignores its argument, so the type stays ETPRLogiczny even when a message
        /// sends another.
        /// </summary>
        public override ETypParametruRaportu Typ
        {
            get { return ETypParametruRaportu.ETPRLogiczny; }
            set { return; }
        }

        public override object WartoscDlaRaportu
        {
            // Never null; a value that was never set reads as false.
            get { return _wartosc; }
        }
    }
}
