namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    /// <summary>
    /// Stan wysłania pliku do weryfikacji integralności.
    /// </summary>
    public enum StatusZleceniaWeryfikacjiIntegralnosci
    {
        Bezczynny,
        WTrakcieWysylania,
        Zlecone
    }
}
