/*
 * Severity of a recorded XML problem: an error or a warning.
 */
namespace JALLANIA.Kontrole.Wspolne
{
    public enum TypBleduXml
    {
        Blad,
        Ostrzezenie
    }
}
