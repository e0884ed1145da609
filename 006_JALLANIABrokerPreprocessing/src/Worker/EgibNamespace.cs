/*
 * Holds one namespace string; the parameterless constructor leaves it null, whereas the searcher
 * substitutes an empty string.
 */
namespace JALLANIA.Broker.Preprocessing.Worker
{
    class EgibNamespace
    {
        public EgibNamespace(string ns)
        {
            Namespace = ns;
        }

        public EgibNamespace()
        {
            
        }
        public string Namespace { get; set; }
    }
}
