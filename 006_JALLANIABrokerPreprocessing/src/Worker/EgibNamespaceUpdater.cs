/*
 * Produces a GML file with the old namespace text replaced by the new one, line by line.
 * ReplaceNamespaces copies only when both namespaces are non-empty and differ ignoring case.
 * Otherwise it returns the source path unchanged, which the caller treats as no copy having been
 * made.
 */
using System.IO;

namespace JALLANIA.Broker.Preprocessing.Worker
{
    class EgibNamespaceUpdater
    {
        private readonly WorkerParams _params;
        public long Lines { get; private set; }

        public EgibNamespaceUpdater(WorkerParams parameters)
        {
            _params = parameters;
        }

        public string ReplaceNamespaces()
        {
            return NeedReplace() ? ReplaceNamespacesToNewFile() : _params.GmlFilePath;
        }

        private string ReplaceNamespacesToNewFile()
        {
            // The copy goes next to the source with a fresh GUID name and the same extension, e.g.
            // data.gml becomes <guid>.gml; CreateNew throws rather than overwrite an existing
            // file.
            string newFileName = GenerateNewFileName();

            using (var fs = new FileStream(newFileName, FileMode.CreateNew))
            {
                using (var writer = new StreamWriter(fs))
                using (FileStream fs2 = new FileStream(_params.GmlFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var reader = new StreamReader(fs2))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // WriteLine keeps a line break after each source line; Replace is
                        // case-sensitive.
                        writer.WriteLine(line.Replace(_params.OldNamespace.Namespace, _params.NewNamespace.Namespace));
                        // Lines counts the lines written and stays 0 when no copy is made.
                        Lines++;
                    }
                }
            }
            return newFileName;
        }

        private bool NeedReplace()
        {
            // The comparison ignores case: an old value PL.PZGiK.1.EGiB and a new value
            // pl.pzgik.1.egib count as equal, so no copy is made.
            return !string.IsNullOrEmpty(_params.OldNamespace.Namespace) &&
                   !string.IsNullOrEmpty(_params.NewNamespace.Namespace) &&
                   _params.OldNamespace.Namespace.ToLower() != _params.NewNamespace.Namespace.ToLower();
        }

        private string GenerateNewFileName()
        {
            string dir = Path.GetDirectoryName(_params.GmlFilePath);
            string ext = Path.GetExtension(_params.GmlFilePath);
            return Path.Combine(dir, string.Format("{0}{1}", System.Guid.NewGuid(), ext));
        }
    }
}
