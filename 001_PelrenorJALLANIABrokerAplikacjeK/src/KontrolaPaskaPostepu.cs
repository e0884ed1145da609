/*
 * Drives a WinForms progress bar, and an optional status label, during long work on the UI thread.
 * Rozpocznij resets and shows them, each UstawKrok advances the bar by one step and shows the step
 * name, and Zakoncz hides them. Application.DoEvents after each change lets the window repaint
 * while the caller's loop keeps the thread busy.
 */
using System;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class KontrolaPaskaPostepu
    {
        private readonly Label _lPasekPostepu;
        private readonly ProgressBar _pbPasekPostepu;

        public KontrolaPaskaPostepu(Label lPasekPostepu, ProgressBar pbPasekPostepu)
        {
            _lPasekPostepu = lPasekPostepu;
            _pbPasekPostepu = pbPasekPostepu;
            _pbPasekPostepu.Visible = false;
            _lPasekPostepu.Visible = false;
        }

        /// <summary>
        /// Variant without a label; _lPasekPostepu stays null, so every method checks it before
        /// use.
        /// </summary>
        public KontrolaPaskaPostepu(ProgressBar pbPasekPostepu)
        {
            _pbPasekPostepu = pbPasekPostepu;
            _pbPasekPostepu.Visible = false;
        }

        public void Rozpocznij(int liczbaKrokow)
        {
            _pbPasekPostepu.Value = 0;
            _pbPasekPostepu.Step = 1;
            // With Maximum equal to the step count and Step equal to 1, the bar is full after
            // exactly liczbaKrokow calls to UstawKrok; after Rozpocznij(4), the fourth call
            // reaches 4.
            _pbPasekPostepu.Maximum = liczbaKrokow;
            _pbPasekPostepu.Visible = true;

            if (_lPasekPostepu != null)
            {
                _lPasekPostepu.Text = "";
                _lPasekPostepu.Visible = true;
                _lPasekPostepu.Refresh();
            }

            Application.DoEvents();
        }

        public void UstawKrok(string nazwaKroku)
        {
            _pbPasekPostepu.PerformStep();
            _pbPasekPostepu.Refresh();
            if (_lPasekPostepu != null)
            {
                _lPasekPostepu.Text = nazwaKroku;
                _lPasekPostepu.Refresh();
            }
            Application.DoEvents();
        }

        public void UstawKrok(string nazwaKroku, Object argument)
        {
            // The step name is a format string, so "Krok {0}" with 3 shows Krok 3.
            UstawKrok(String.Format(nazwaKroku, argument));
        }

        public void Zakoncz()
        {
            _pbPasekPostepu.Visible = false;
            if (_lPasekPostepu != null)
            {
                _lPasekPostepu.Visible = false;
            }
        }
    }
}
