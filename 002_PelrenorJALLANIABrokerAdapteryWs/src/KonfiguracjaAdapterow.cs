/*
 * Exposes the configuration section named AdapteryUslug as a single shared instance whose default
 * collection holds the service groups used by the adapters.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Implementuje konfigurację adapterów USDZ.
    /// </summary>
    public class KonfiguracjaAdapterow : ConfigurationSection
	{
		private KonfiguracjaAdapterow()
		{
		}

        /// <summary>
        /// Read once, when the type is first used; if the section is missing, GetSection returns
        /// null and so does Instancja.
        /// </summary>
        private static readonly KonfiguracjaAdapterow instancja = (KonfiguracjaAdapterow)ConfigurationManager.GetSection("AdapteryUslug");

        public static KonfiguracjaAdapterow Instancja
        {
            get
            {
                return instancja;
            }
        }

        /// <summary>
        /// Kolekcja grup usług dostępnych w JALLANIA.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true, IsRequired = true)]
        public KolekcjaGrupUslug KolekcjaGrupUslug
        {
            get
            {
                return (KolekcjaGrupUslug)this[""];
            }
        }
    }
}
