namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery
{
    /// <summary>
    /// Configuration in use; its name picks the service group (AdapteryUslug) and the FTP entry
    /// (KlientFtp) in App.config.
    /// </summary>
    public class RodzajKonfiguracji
    {
        public RodzajKonfiguracjiEnum RodzajKonfiguracjiEnum { get; set; }

        public string NazwaKonfiguracji
        {
            get { return RodzajKonfiguracjiEnum.ToString(); }
        }
    }

    /// <summary>
    /// Values match the items of the main window's configuration combo: 0 Testowa, 1 Produkcyjna.
    /// </summary>
    public enum RodzajKonfiguracjiEnum
    {
        Testowa = 0,
        Produkcyjna = 1,
    }
}
