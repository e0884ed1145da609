using System;
using System.IO;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    public class UstawieniaAplikacji : IUstawieniaAplikacji
    {
        public String KatalogRaportow
        {
            get
            {
                // An empty or unset setting falls back to a JALLANIA_Kontrole folder in the user's
                // documents. The default itself is never saved.
                var katalogRaportow = Properties.Settings.Default.KatalogRaportow;
                if (String.IsNullOrEmpty(katalogRaportow))
                    katalogRaportow = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "JALLANIA_Kontrole");
                return katalogRaportow;
            }
            set
            {
                Properties.Settings.Default.KatalogRaportow = value;
                // The new value is saved to disk as soon as it is set.
                Properties.Settings.Default.Save();
            }
        }
	}
}
