/*
 * GrupaParametrowRaportu puts report parameters under a name and a description. Its list holds any
 * ParametrBase subclass allowed by the KnownType attributes on ParametrBase.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry;
    using ParametrBase = Parametry.ParametrBase;

    [DataContract]
    public class GrupaParametrowRaportu
    {
        private string _nazwa;

        [DataMember]
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        private string _opis;
 
        [DataMember]
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }

        private List<ParametrBase> _parametry;

        [DataMember]
        public List<ParametrBase> Parametry
        {
            get { return _parametry; }
            set { _parametry = value; }
        }

        /// <summary>
        /// A new group starts with an empty list, so callers can add to it at once. Deserialization
        /// skips this constructor, so a received group's list comes only from the message.
        /// </summary>
        public GrupaParametrowRaportu() 
        {
            Parametry = new List<ParametrBase>();
        }
    }
}
