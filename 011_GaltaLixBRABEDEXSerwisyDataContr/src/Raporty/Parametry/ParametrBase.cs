/*
 * ParametrBase is the root of the polymorphic report parameter contracts.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Where ParametrBase is declared, DataContractSerializer accepts only these six listed
    /// subclasses. A new subclass must be added here, or serializing it fails.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ParametrLogiczny))]
    [KnownType(typeof(ParametrKlauzula))]
    [KnownType(typeof(ParametrTekstowy))]
    [KnownType(typeof(ParametrLiczbowy))]
    [KnownType(typeof(ParametrLista))]
    [KnownType(typeof(WyborDanych))]
    public abstract class ParametrBase
    {
        private string _opis;

        /// <summary>
        /// Each subclass either fixes this value or checks it in its override.
        /// </summary>
        [DataMember]
        public abstract ETypParametruRaportu Typ {get;set;}

        [DataMember]
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }

        private bool _edytowalny = true;

        [DataMember]
        public bool Edytowalny {
            get { return _edytowalny; }
            set { _edytowalny = value; }
        }
    }
}
