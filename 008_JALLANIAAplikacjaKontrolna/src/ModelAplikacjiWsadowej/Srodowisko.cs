using System.Collections.Generic;

namespace JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej
{
    /// <summary>
    /// Holds an environment id and the processor names selected for it.
    /// </summary>
    public class Srodowisko
    {
        public string Id { get; set; }
        public ICollection<string> Procesory { get; set; }
    }
}
