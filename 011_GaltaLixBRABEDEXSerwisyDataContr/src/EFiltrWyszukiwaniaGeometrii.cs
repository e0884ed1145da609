/*
 * Geometry search filter: all objects, only with geometry, or only without; 0 means all.
 */
using System.Runtime.Serialization;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    [DataContract]
    public enum EFiltrWyszukiwaniaGeometrii
    {
	    [EnumMember]
        Wszystkie = 0,
	    [EnumMember]
        ZGeometria = 1,
	    [EnumMember]
        BezGeometrii = 2,
    }
}
