/*
 * Adds a server certificate check only once per process. The check accepts a certificate with no
 * policy errors, or one whose subject equals the configured local certificate value. The single
 * instance sits in a static field, so later Aktywuj calls return early.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    public class LokalnyCertyfikat
    {
        private static LokalnyCertyfikat _lokalnyCertyfikat;
        private static string[] _certyfikaty;

        private LokalnyCertyfikat(string[] certyfikaty)
        {
            _certyfikaty = certyfikaty;
            ServicePointManager.ServerCertificateValidationCallback +=
                RemoteCertValidate;
        }

        public static void Aktywuj()
        {
            if (_lokalnyCertyfikat != null)
                return;

            var certyfikaty = new List<string>{UstawieniaSerwisow.Instance.Usluga.LokalnyCertyfikat.Value}.ToArray();
            _lokalnyCertyfikat = new LokalnyCertyfikat(certyfikaty);
        }

        private bool RemoteCertValidate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            if (error == SslPolicyErrors.None)
                return true;
            // Requires an exact, case-sensitive match of the full Subject string against the one
            // configured entry.
            if (_certyfikaty.Contains(cert.Subject))
                return true;

            return false;
        }
    }
}
