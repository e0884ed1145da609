namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    /// <summary>
    /// Stan rejestracji wyników kontroli (metadanych) pliku w usłudze wyników kontroli.
    /// </summary>
    public enum StatusRejestracjiWynikowKontroli
    {
        Bezczynny,
        WTrakcieWysylania,
        Zarejestrowane
    }
}
