/*
 * Base pair of code and name shared by the GUS record types.
 */
namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class KodNazwa
    {
        public string Kod { get; set; }
        public string Nazwa { get; set; }

    }
}
