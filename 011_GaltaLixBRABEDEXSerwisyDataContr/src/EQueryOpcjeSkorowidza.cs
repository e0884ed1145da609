using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Opcje skorowidza parametru zapytania.
    /// </summary>
    [DataContract]
    public enum EQueryOpcjeSkorowidza
    {
    }
}
