namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    /// <summary>
    /// Stan weryfikacji synt.-sem. lub topologicznej pliku; Bezczynny przed pierwszym uruchomieniem.
    /// </summary>
    public enum StatusWeryfikacji
    {
        Bezczynny,
        WKolejce,
        WTrakcieWeryfikacji,
        WTrakciePrzerywania,
        Zakonczona,
        Anulowana,
        Blad
    }
}
