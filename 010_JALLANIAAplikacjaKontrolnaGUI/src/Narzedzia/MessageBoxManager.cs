using System;
using System.Linq;
using System.Windows.Forms;

namespace JALLANIA.AplikacjaKontrolnaGUI.Narzedzia
{
    /// <summary>
    /// Nadaje przyciskom okien komunikatów (MessageBox) własne etykiety. Po Register, gdy aplikacja
    /// czeka na komunikaty, każde otwarte okno komunikatu dostaje etykiety Yes/No zamiast domyślnych;
    /// Unregister kończy zamianę.
    /// </summary>
    public static class MessageBoxManager
    {
        public static string Yes = "&Yes";

        public static string No = "&No";

        public static void Register()
        {
            Application.Idle -= ZmienEtykiety;
            Application.Idle += ZmienEtykiety;
        }

        public static void Unregister()
        {
            Application.Idle -= ZmienEtykiety;
        }

        private static void ZmienEtykiety(object sender, EventArgs e)
        {
            // The message box window is a form nested in MessageBox; its buttons carry the default labels.
            foreach (var okno in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox)))
            {
                foreach (var przycisk in okno.Controls.OfType<Button>())
                {
                    var etykieta = przycisk.Text.Replace("&", "");
                    if (etykieta == "Yes")
                        przycisk.Text = Yes;
                    else if (etykieta == "No")
                        przycisk.Text = No;
                }
            }
        }
    }
}
