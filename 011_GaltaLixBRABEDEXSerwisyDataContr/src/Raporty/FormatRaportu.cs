/*
 * FormatRaportu pairs an EFormatRaport value with a description.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    using System.Runtime.Serialization;

    [DataContract]
    public class FormatRaportu 
    {
        private EFormatRaport _formatRaportu;

        /// <summary>
        /// IsRequired makes DataContractSerializer throw when either member is missing from an
        /// incoming message.
        /// </summary>
        [DataMember(IsRequired=true)]
        public EFormatRaport Format
        {
            get { return _formatRaportu; }
            set { _formatRaportu = value; }
        }

        private string _opis;
        [DataMember(IsRequired=true)]
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }
    }
}
