using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;

namespace JALLANIA.Tests.PaczkaZawiadomienia
{
    /// <summary>
    /// A self-signed signing certificate made at test time (its key lives only in the test run),
    /// loaded through 022's own PKCS#12 reader.
    /// </summary>
    internal static class CertyfikatTestowy
    {
        /// <summary>
        /// Each call makes a new key pair, so two calls give certificates with different public
        /// keys.
        /// </summary>
        public static X509Certificate2 Utworz(string nazwa)
        {
            var losowe = new SecureRandom();
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(losowe, 1024));
            AsymmetricCipherKeyPair klucze = generator.GenerateKeyPair();

            var temat = new X509Name("CN=" + nazwa);
            var budowniczy = new X509V3CertificateGenerator();
            // The serial comes from the current tick count, so certificates made in the same tick
            // would share a serial.
            budowniczy.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            budowniczy.SetIssuerDN(temat);
            budowniczy.SetSubjectDN(temat);
            // Valid from a day before to a day after now, so a small clock difference does not
            // make it not yet valid or expired during the run.
            budowniczy.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            budowniczy.SetNotAfter(DateTime.UtcNow.AddDays(1));
            budowniczy.SetPublicKey(klucze.Public);
            var certyfikat = budowniczy.Generate(new Asn1SignatureFactory("SHA256WITHRSA", klucze.Private, losowe));

            var magazyn = new Pkcs12StoreBuilder().Build();
            magazyn.SetKeyEntry(nazwa, new AsymmetricKeyEntry(klucze.Private), new[] { new X509CertificateEntry(certyfikat) });
            // A random name in the temp folder. The finally block deletes it even when reading the
            // store back throws.
            var plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".p12");
            try
            {
                using (var strumien = File.Create(plik))
                    magazyn.Save(strumien, "test".ToCharArray(), losowe);
                return FunkcjePomocnicze.PobierzCertyfikatPkcs12(plik, "test");
            }
            finally
            {
                File.Delete(plik);
            }
        }
    }
}
