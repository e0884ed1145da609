namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login
{
    /// <summary>
    /// Outcome of the login window.
    /// </summary>
    public class LoginResult
    {
        public bool IsLoggedIn { get; set; }

        public UserCredentials Credentials { get; set; }
    }
}
