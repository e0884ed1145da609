/*
 * Code enum whose only member is 0, with no DataContract attribute.
 */
namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport
{
    public enum EKodKomunikatu
    {
        WyjatekSystemowy = 0,
    }
}
