using System;
using System.Diagnostics;

namespace JALLANIA.AplikacjaKontrolnaGUI.Narzedzia
{
    /// <summary>
    /// Otwiera plik programem, który pulpit z nim wiąże: przez powłokę w Windows, przez xdg-open gdzie
    /// indziej (powłoka Mono nie przekazuje dokumentu do xdg-open).
    /// </summary>
    public static class Powloka
    {
        public static void Otworz(string sciezka)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + sciezka + "\"");
            else
                Process.Start(sciezka);
        }
    }
}
