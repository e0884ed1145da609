/*
 * Declares the contract for supervising a control process. Uruchom runs it and returns its
 * results, and Przerwij requests a stop, which CzyPrzerwano then reports. Progress arrives through
 * the ZmianaPostepu event, and the run's metadata is exposed alongside.
 */
using System.ComponentModel;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.Kontrole;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{
    public interface INadzorcaProcesuKontroli
    {
        bool CzyPrzerwano { get; }

        WynikiProcesuKontroli Uruchom();
        void Przerwij();

        event ProgressChangedEventHandler ZmianaPostepu;

        MetadaneKontroli Metadane { get; }
        bool CzyBladImporuDoBd { get; }

    }
}
