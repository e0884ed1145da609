/*
 * ParametrTekstowy holds a string value. Unlike its siblings, it stores its own Typ, limited to
 * three text variants.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ParametrTekstowy : ParametrBRABEDEX
    {

        private string _wartosc;

        [DataMember]
        public string Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        // Konstruktor dla serwisu
        public ParametrTekstowy() { }

        /// <summary>
        /// Stays at the enum's default value when the parameterless constructor is used, since that
        /// constructor does not set it.
        /// </summary>
        private ETypParametruRaportu _Typ;
        public override ETypParametruRaportu Typ {
            get { return _Typ; }
            set
            {
                // Any other value throws ArgumentException and keeps the previous type.
                if (((value == ETypParametruRaportu.ETPRTekstowy) ||
                    (value == ETypParametruRaportu.ETPRTekstowyListaPozycji) || 
                    (value == ETypParametruRaportu.ETPRTekstowyListaDlugoscPubliczna)))
                    _Typ = value;
                else
                    throw new System.ArgumentException("Nieobsługiwany typ dla parametru tekstowego.");
            }
        }


        /// <summary>
        /// Goes through the Typ setter, so an unsupported type throws before the instance is
        /// returned.
        /// </summary>
        public ParametrTekstowy(ETypParametruRaportu typ)
            : base()
        {            
            Typ = typ;
        }

        public override object WartoscDlaRaportu
        {
            // Returned as is, so a null string reaches the report as null.
            get { return _wartosc; }
        }
    }
}
