/*
 * Configuration collection of KlientFtpEntry elements keyed by RodzajKonfiguracji, so each
 * configuration kind identifies one FTP entry.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class KlientFtpEntryCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new KlientFtpEntry();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((KlientFtpEntry)element).RodzajKonfiguracji;
        }
    }
}
