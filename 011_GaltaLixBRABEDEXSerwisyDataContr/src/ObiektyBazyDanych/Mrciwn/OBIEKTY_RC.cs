/*
 * Three-member serializable record of long ids. Each property passes straight through to its field
 * and is exchanged by name through DataContractSerializer.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class OBIEKTY_RC
    {
        long _IDOBIEKTU;
        [DataMember]
        public long IDOBIEKTU
        {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }


        /// <summary>
        /// Has the same name and long type as IDKLASYOBIEKTOW in S_KLASYOBIEKTOW.
        /// </summary>
        long _IDKLASYOBIEKTOW;
        [DataMember]
        public long IDKLASYOBIEKTOW
        {
            get { return _IDKLASYOBIEKTOW; }
            set { _IDKLASYOBIEKTOW = value; }
        }


        long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

    }
}
