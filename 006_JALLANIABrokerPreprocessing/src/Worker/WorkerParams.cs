/*
 * Carries the source file path and both namespaces into the updater.
 */
namespace JALLANIA.Broker.Preprocessing.Worker
{
    class WorkerParams
    {
        public string GmlFilePath { get; set; }
        public EgibNamespace OldNamespace { get; set; }
        public EgibNamespace NewNamespace { get; set; }
    }
}
