/*
 * WCF contract that hands out submission data as streams. The second operation narrows the output
 * to the given parcel ids of a staged work.
 */
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using System.IO;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface IWydawanieDanych
    {
        [OperationContract]
        Stream WydajDaneDlaZgloszenia(UserSession pUserSession, long idRooboty);

        [OperationContract]
        Stream WydajDaneDlaZgloszeniaDlaPracyEtapowanej(UserSession pUserSession, long idRoboty, List<long> idDzialekRoboty);
    }
}
