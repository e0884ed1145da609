namespace JALLANIA.AplikacjaKontrolnaGUI
{
    /// <summary>
    /// Wartość elementu "typ" sekcji "typUslugi": który zestaw punktów końcowych usług jest używany.
    /// </summary>
    public enum ETyp
    {
        Http,
        Https
    }
}
