/*
 * Adds an EParametrRaportu id to ParametrBase and makes subclasses supply WartoscDlaRaportu.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class ParametrBRABEDEX : ParametrBase
    {
        private EParametrRaportu _ParamId;

        [DataMember]
        public EParametrRaportu ParamId {
            get { return _ParamId; }
            set { _ParamId = value; }
        }

        /// <summary>
        /// Not serialized; computed from each subclass's own members.
        /// </summary>
        public abstract object WartoscDlaRaportu { get; }
    }
}
