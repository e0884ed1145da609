/*
 * Helpers for a notification package: hashing files with SHA-256, adding an enveloped XML-DSig
 * signature covering a whole document, checking such a signature and its certificate chain, and
 * loading certificates from the machine store or a PKCS#12 file. Every signing overload funnels
 * into the XmlDocument overload, which signs, appends the Signature to the root and immediately
 * re-verifies through WeryfikujPodpis. The verification overloads likewise all reach the
 * XmlDocument one, which reports most failures as a false flag with a message instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;
using Pelrenor.JALLANIA.Broker.Wspolne.ObiektyPomocnicze;

namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    public static class FunkcjePomocnicze
    {
        public static string ObliczSkrotPliku(string pelnaSciezkaDostepuDoPliku)
        {
            using (var strumienPlikuDoOdczytu = new FileStream(pelnaSciezkaDostepuDoPliku, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Hashes the stream from start to end into 32 bytes; BitConverter renders them as
                // upper-case hex pairs joined by dashes, so removing the dashes leaves a
                // 64-character string.
                var sha256 = new SHA256Managed();
                var zawartoscPlikuWBajtach = sha256.ComputeHash(strumienPlikuDoOdczytu);
                var zhaszowanaZawartoscPliku = BitConverter.ToString(zawartoscPlikuWBajtach).Replace("-", string.Empty);
                return zhaszowanaZawartoscPliku;
            }
        }

        public static XmlDocument PodpiszDokument(string pelnaSciezkaDokumentuZrodlowego, X509Certificate2 certyfikat)
        {
            if (pelnaSciezkaDokumentuZrodlowego == null || !File.Exists(pelnaSciezkaDokumentuZrodlowego))
            {
                throw new ArgumentException("Brak dokumentu źródłowego.", "pelnaSciezkaDokumentuZrodlowego");
            }

            // PreserveWhitespace keeps whitespace nodes as loaded, so the digest covers the text
            // as it stands and later reloads with the same setting hash the same content.
            var dokumentZrodlowy = new XmlDocument() { PreserveWhitespace = true };
            dokumentZrodlowy.Load(pelnaSciezkaDokumentuZrodlowego);

            return PodpiszDokument(dokumentZrodlowy, certyfikat);
        }

        public static XmlDocument PodpiszDokument(XDocument zrodlowyDokument, X509Certificate2 certyfikat)
        {
            if (zrodlowyDokument == null)
            {
                throw new ArgumentException("Brak dokumentu źródłowego.", "zrodlowyDokument");
            }
            if (zrodlowyDokument.Root == null)
            {
                throw new ArgumentException("Niepoprawny dokument źródłowy, brak korzenia dokumentu.", "zrodlowyDokument");
            }

            var dokumentZrodlowy = new XmlDocument() { PreserveWhitespace = true };
            // The XDocument is re-parsed from its serialized text, so the signed XmlDocument is a
            // separate tree and later changes to zrodlowyDokument are not reflected in it.
            dokumentZrodlowy.LoadXml(zrodlowyDokument.ToString());

            return PodpiszDokument(dokumentZrodlowy, certyfikat);
        }

        public static XmlDocument PodpiszDokument(XmlDocument dokumentZrodlowy, X509Certificate2 certyfikat)
        {
            if (dokumentZrodlowy == null)
            {
                throw new ArgumentException("Brak dokumentu źródłowego.", "dokumentZrodlowy");
            }
            if (dokumentZrodlowy.DocumentElement == null)
            {
                throw new ArgumentException("Niepoprawny dokument XML, brak korzenia dokumentu.", "dokumentZrodlowy");
            }

            var signedXml = new SignedXml(dokumentZrodlowy);
            // An empty Uri references the whole containing document, and the enveloped transform
            // leaves the Signature element itself out of the digest so it can sit inside the
            // signed content.
            var reference = new Reference() { Uri = "" };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            // The certificate must carry a private key; KeyInfoX509Data embeds the certificate so
            // a verifier can take the public key from the signature alone.
            signedXml.SigningKey = certyfikat.PrivateKey;
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certyfikat));
            signedXml.KeyInfo = keyInfo;
            signedXml.ComputeSignature();

            // The input document is modified in place and returned, after being checked with the
            // same rules a receiver would apply; on failure the verifier's message becomes the
            // exception text.
            var result = GenerujPodpisanyDokument(dokumentZrodlowy, signedXml);
            var wynikWeryfikacji = WeryfikujPodpis(result);

            if (wynikWeryfikacji.Item1)
            {
                return result;
            }

            throw new Exception(wynikWeryfikacji.Item2);
        }

        public static Tuple<bool, string> WeryfikujPodpis(XNode podpisanyDokument)
        {
            var dokument = new XmlDocument() { PreserveWhitespace = true };
            dokument.LoadXml(podpisanyDokument.ToString());

            return WeryfikujPodpis(dokument);
        }

        public static Tuple<bool, string> WeryfikujPodpis(string pelnaSciezkaDokumentu)
        {
            var dokument = new XmlDocument() { PreserveWhitespace = true };
            dokument.Load(pelnaSciezkaDokumentu);

            return WeryfikujPodpis(dokument);
        }

        public static Tuple<bool, string> WeryfikujPodpis(XmlDocument podpisanyDokument)
        {
            if (podpisanyDokument == null)
            {
                throw new ArgumentException("podpisanyDokument");
            }

            // Searches the whole tree in the XML-DSig namespace, so a Signature anywhere counts,
            // not just under the root; more than one is rejected rather than one being chosen.
            var elementyPodpisu = podpisanyDokument.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (elementyPodpisu.Count == 0)
            {
                return Tuple.Create(false, "Brak podpisu dokumentu.");
            }
            if (elementyPodpisu.Count > 1)
            {
                return Tuple.Create(false, "Dokument zawiera więcej niż jeden podpis.");
            }

            try
            {
                var signedXml = new SignedXml(podpisanyDokument);
                signedXml.LoadXml((XmlElement)elementyPodpisu[0]);

                var referencje = signedXml.SignedInfo.References.OfType<Reference>().ToList();
                // Only the shape PodpiszDokument produces is accepted: exactly one reference, with
                // an empty Uri meaning the whole document.
                if (referencje.Count != 1 || !string.IsNullOrEmpty(referencje[0].Uri))
                {
                    return Tuple.Create(false, "Podpis nie obejmuje całego dokumentu.");
                }

                X509Certificate2 certyfikat = null;
                if (signedXml.KeyInfo != null)
                {
                    // The first X509 certificate found in KeyInfo is taken as the signer; any
                    // others are ignored.
                    certyfikat = signedXml.KeyInfo.OfType<KeyInfoX509Data>()
                        .Where(d => d.Certificates != null)
                        .SelectMany(d => d.Certificates.OfType<X509Certificate2>())
                        .FirstOrDefault();
                }

                if (certyfikat == null)
                {
                    return Tuple.Create(false, "Brak certyfikatu w podpisie dokumentu.");
                }

                // With the second argument true, only the cryptographic signature is checked
                // against the certificate's public key; trust in the certificate is decided
                // separately by WeryfikujCertyfikat.
                if (!signedXml.CheckSignature(certyfikat, true))
                {
                    return Tuple.Create(false, "Podpis dokumentu jest nieprawidłowy.");
                }

                return WeryfikujCertyfikat(certyfikat);
            }
            catch (CryptographicException ex)
            {
                // Malformed signature elements or algorithm errors surface as
                // CryptographicException and become a failed result; other exception types still
                // propagate.
                return Tuple.Create(false, ex.Message);
            }
        }

        private static Tuple<bool, string> WeryfikujCertyfikat(X509Certificate2 certificate)
        {
            var ch = new X509Chain();
            // Revocation is not checked at all, so the chain can be built without reaching
            // revocation lists.
            ch.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            ch.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;

            if (ch.Build(certificate))
            {
                return Tuple.Create(true, string.Empty);
            }

            // On failure the elements are walked from the leaf towards the root; status holds the
            // flags, minus UntrustedRoot, of the last element seen with problems. An element whose
            // only status is UntrustedRoot ends the walk, with success only if no earlier element
            // reported anything. For example, a clean leaf under a self-signed root flagged only
            // UntrustedRoot gives (true, null), while a leaf flagged NotTimeValid under that root
            // gives (false, "NotTimeValid").
            string status = null;
            var chainElementEnumerator = ch.ChainElements.GetEnumerator();
            while (chainElementEnumerator.MoveNext())
            {
                var element = chainElementEnumerator.Current;
                if (element.ChainElementStatus.Length == 1 && element.ChainElementStatus[0].Status == X509ChainStatusFlags.UntrustedRoot)
                {
                    return Tuple.Create(status == null, status);
                }

                if (element.ChainElementStatus.Length > 0)
                {
                    status = string.Join(",", element.ChainElementStatus.Where(d => d.Status != X509ChainStatusFlags.UntrustedRoot).Select(d => d.Status));
                }
            }

            // Reached when no element had UntrustedRoot as its only status; status is then the
            // last non-empty set of flags, or null.
            return Tuple.Create(false, status);
        }

        private static XmlDocument GenerujPodpisanyDokument(XmlDocument podpisywanyDokument, SignedXml sygnatura)
        {
            if (podpisywanyDokument == null)
            {
                throw new ArgumentException("Brak dokumentu źródłowego.", "podpisywanyDokument");
            }

            if (sygnatura == null)
            {
                throw new ArgumentException("Brak sygnatury.", "sygnatura");
            }

            if (podpisywanyDokument.DocumentElement == null)
            {
                throw new ArgumentException("Niepoprawny dokument, brak korzenia dokumentu.", "podpisywanyDokument");
            }

            // ImportNode copies the signature element into this document; appending it as the last
            // child of the root keeps it inside the referenced content, which the enveloped
            // transform removes when digesting.
            podpisywanyDokument.DocumentElement.AppendChild(podpisywanyDokument.ImportNode(sygnatura.GetXml(), true));

            return podpisywanyDokument;
        }

        public static X509Certificate2 PobierzCertyfikatPoTemacie(string tematCertyfikatu)
        {
            if (string.IsNullOrEmpty(tematCertyfikatu))
            {
                throw new ArgumentException("Brak tematu certyfikatu.", "tematCertyfikatu");
            }

            var nazwaCertyfikatu = string.Format("CN={0}", tematCertyfikatu);
            X509Certificate2 result = null;
            // Searches the local machine's personal store; OpenExistingOnly prevents the store
            // from being created if it is missing.
            var store = new X509Store("My", StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.OpenExistingOnly);

                var enumerator = store.Certificates.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var certificate = enumerator.Current;
                    // Subject must equal the whole distinguished name, case-insensitively, either
                    // as CN= plus the argument or as the argument itself; e.g. "Serwer" matches
                    // "CN=Serwer" but not "CN=Serwer, O=Firma". The first match wins.
                    if (certificate.Subject.Equals(nazwaCertyfikatu, StringComparison.InvariantCultureIgnoreCase) || certificate.Subject.Equals(tematCertyfikatu, StringComparison.InvariantCultureIgnoreCase))
                    {
                        result = certificate;
                        break;
                    }
                }

                if (result == null)
                {
                    throw new CryptographicException("Nie znaleziono certyfikatu.");
                }
            }
            finally
            {
                // The store is closed even when the not-found exception is thrown.
                store.Close();
            }

            return result;
        }

        public static X509Certificate2 PobierzCertyfikatPkcs12(string pelnaSciezkaCertyfikatu, string hasloDostepu)
        {
            if (string.IsNullOrEmpty(pelnaSciezkaCertyfikatu))
            {
                throw new ArgumentException("Brak tematu certyfikatu.", "pelnaSciezkaCertyfikatu");
            }
            if (!File.Exists(pelnaSciezkaCertyfikatu))
            {
                throw new ArgumentException("Certyfikat nie istnieje.", "pelnaSciezkaCertyfikatu");
            }

            // MachineKeySet places the imported private key in the machine key store rather than
            // in the current user's store.
            return new X509Certificate2(pelnaSciezkaCertyfikatu, hasloDostepu, X509KeyStorageFlags.MachineKeySet);
        }
    }
}
