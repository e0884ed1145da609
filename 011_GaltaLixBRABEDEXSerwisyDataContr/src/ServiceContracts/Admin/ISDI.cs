using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.SDI;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin
{
    /// <summary>
    /// Role and permission lookup contract. Role ids pass through GetRolesForUser and on to
    /// GetPermissionsForRoleAuthorize as untyped objects.
    /// </summary>
    [ServiceContract]
    public interface ISDI
    {
        /// <summary>
        /// Medoda ta powinna zwrócić role dla wskazanego u¿ytkownika w danym œrodowisku (np. na podstawie grup AD lub jakiejœ wewnêtrznej tabeli).
        /// </summary>
        /// <param name="userId">Identyfikator u¿ytkownika (PK tabeli u¿ytkowników w Gemini)</param>
        [OperationContract]
        List<Role> GetRolesForUser(object userId, DateTime requestTime, string userIP);
        /// <summary>
        /// Medoda ta powinna zwrócić uprawnienia dla listy uprawnieñ za pomoc¹ wywo³anie serwisu SDI.
        /// </summary>
        /// <param name="roleId">Identyfikatory Role dla ktorego jest identyfikowany u¿ytkownik (z metody GetRolesForUser)</param>
        [OperationContract]
        IList<Permission> GetPermissionsForRoleAuthorize(IList<object> roleId);
    }
}
