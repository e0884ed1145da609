namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login
{
    /// <summary>
    /// User name and password given at login; the service adapters send them as the UsernameToken.
    /// </summary>
    public class UserCredentials
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
