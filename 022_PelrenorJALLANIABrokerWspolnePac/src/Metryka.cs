/*
 * Holds the change identifier and sequence number of a notification header.
 */
namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    public class Metryka
    {
        public string IdentyfikatorZmiany { get; set; }

        public long NumerKolejny { get; set; }
    }
}
