/*
 * Finds one certificate in a given Windows store by its subject distinguished name, compared
 * without regard to case. It fails unless exactly one certificate matches.
 */
using System.Security.Cryptography.X509Certificates;
using AuthUtils.Properties;

namespace AuthUtils.Security
{
    public static class CertificateUtil
    {
        public static X509Certificate2 GetCertificate(StoreName name, StoreLocation location, string subjectName)
        {
            var store = new X509Store(name, location);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Collection coll = null;

            try
            {
                X509Certificate2 cert = null;
                coll = store.Certificates;
                foreach (var c in coll)
                {
                    if (string.Compare(c.SubjectName.Name, subjectName, true) == 0)
                    {
                        // A second match is raised as an error rather than silently choosing one
                        // of the certificates.
                        if (cert != null)
                            throw new System.ApplicationException(string.Format(Resources.E_MultipleCertificatesFound_Format, subjectName));

                        // The match is copied so the result stays usable after the finally block
                        // resets every certificate in the collection and closes the store.
                        cert = new X509Certificate2(c);
                    }
                }

                if (cert == null)
                    throw new System.ApplicationException(string.Format(Resources.E_CertificateNotFound_Format, subjectName));

                return cert;
            }
            finally
            {
                if(coll != null)
                    foreach (var c in coll)
                        c.Reset();

                store.Close();
            }
        }
    }
}
