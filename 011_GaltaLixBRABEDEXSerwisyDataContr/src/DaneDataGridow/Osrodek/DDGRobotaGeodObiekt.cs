/*
 * Links one object to one record: it holds a link-row id, the record id, an object-class id and an
 * object id, plus two enum states. All six values are plain pass-through properties serialized as
 * WCF data members.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    [DataContract]
    public class DDGRobotaGeodObiekt
    {
        private long? _IdRobotyGeodObiekty;
        private long? _IdRobotyGeod;
        private long? _IdKlasyObiektow;
        private long? _IdObiektu;
        /// <summary>
        /// With no access modifier these two fields are private. Being non-nullable enums, they
        /// hold the enum's zero value until set.
        /// </summary>
        EStanObiektuWRobocie _StanObiektuWRobocie;
        EStanModernizacji _StanModernizacji;

        /// <summary>
        /// The four ids are nullable, so a link row not yet saved can be sent with null ids;
        /// nothing checks that they match one another.
        /// </summary>
        [DataMember]
        public long? IdRobotyGeodObiekty { get { return _IdRobotyGeodObiekty; } set { _IdRobotyGeodObiekty = value; } }
        [DataMember]
        public long? IdRobotyGeod { get { return _IdRobotyGeod; } set { _IdRobotyGeod = value; } }
        [DataMember]
        public long? IdKlasyObiektow { get { return _IdKlasyObiektow; } set { _IdKlasyObiektow = value; } }
        [DataMember]
        public long? IdObiektu { get { return _IdObiektu; } set { _IdObiektu = value; } }
        [DataMember]
        public EStanObiektuWRobocie StanObiektuWRobocie { get { return _StanObiektuWRobocie; } set { _StanObiektuWRobocie = value; } }
        [DataMember]
        public EStanModernizacji StanModernizacji { get { return _StanModernizacji; } set { _StanModernizacji = value; } }
    }
}
