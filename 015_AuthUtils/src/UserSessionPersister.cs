/*
 * Keeps the user session object in the ASP.NET session under one fixed key. Reads give null when
 * nothing, or another type, is stored, and Remove does nothing when there is no current request or
 * no entry.
 */
using System.Web;
using UserSessionDC = GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession;

namespace AuthUtils
{
    internal class UserSessionPersister
    {
        private const string SessionKey = "UserSession";
        public UserSessionDC Instance
        {
            get { return HttpContext.Current.Session[SessionKey] as UserSessionDC; }
            set { HttpContext.Current.Session[SessionKey] = value; }
        }

        public void Remove()
        {
            if (HttpContext.Current != null && 
                HttpContext.Current.Session[SessionKey] != null)
                HttpContext.Current.Session.Remove(SessionKey);
        }
    }
}
