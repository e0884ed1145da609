/*
 * Static entry point to the current user's session data held in the ASP.NET session. Reading
 * Current with nothing stored throws an AuthenticationException, so callers get either a logged-in
 * user or an error.
 */
using System.Security.Authentication;
using UserSessionDC = GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession;

namespace AuthUtils
{
    public class UserSession
    {
        private static readonly UserSessionPersister UserSessionPersister = new UserSessionPersister();

        public static UserSessionDC Current
        {
            get
            {
                if (UserSessionPersister.Instance == null)
                    throw new AuthenticationException("Użytkownik nie jest zalogowany");
                return UserSessionPersister.Instance;
            }
            set { UserSessionPersister.Instance = value; }
        }
        
        public static void RemoveCurrent()
        {
            UserSessionPersister.Remove();
        }
    }
}
