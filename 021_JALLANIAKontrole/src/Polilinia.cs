/*
 * Holds a polyline's vertices in a list of its own.
 */
using System.Collections.Generic;
using System.Linq;

namespace JALLANIA.Kontrole
{
    public class Polilinia
    {
        public Polilinia(IEnumerable<Wierzcholek> wierzcholki)
        {
            // Null vertices are dropped, and the source sequence is enumerated only once, here.
            Wierzcholki = new List<Wierzcholek>(wierzcholki.Where(w => w != null));
        }

        public List<Wierzcholek> Wierzcholki { get; private set; }
    }
}
