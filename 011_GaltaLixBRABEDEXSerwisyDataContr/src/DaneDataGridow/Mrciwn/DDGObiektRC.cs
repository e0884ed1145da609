/*
 * Serves as the base contract for the grid row classes derived from it, supplying only the
 * nullable IdObiektuRC. Because the base is itself a DataContract, this member is serialized ahead
 * of each derived class's own members.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGObiektRC
    {
        #region // ------------------ Fields ----------------

        private long? _idObiektuRC;

        #endregion

        #region // -------------------- Properties ------------

        [DataMember]
        public long? IdObiektuRC
        {
            get { return _idObiektuRC; }
            set { _idObiektuRC = value; }
        }

        #endregion
    }
}
