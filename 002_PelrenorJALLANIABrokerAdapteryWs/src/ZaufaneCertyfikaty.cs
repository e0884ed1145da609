/*
 * Installs a process-wide server certificate check. A certificate that passes normal TLS
 * validation is accepted; otherwise it is accepted only if its Subject equals one of the
 * ZaufanyCertyfikat values gathered from all configured service groups. Aktywuj builds the single
 * instance and registers its handler on ServicePointManager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
	internal class ZaufaneCertyfikaty
	{
		static ZaufaneCertyfikaty _zaufaneCertyfikaty;
		static string[] _certyfikaty;

		private ZaufaneCertyfikaty(string[] certyfikaty)
		{
			_certyfikaty = certyfikaty;
			ServicePointManager.ServerCertificateValidationCallback += RemoteCertValidate;
		}

		public static void Aktywuj()
		{
			// Later calls return here, so the handler is added to ServicePointManager only once.
			if(_zaufaneCertyfikaty != null) return;

			var certyfikaty = new List<string>();
			foreach(GrupaUslugElement grupa in KonfiguracjaAdapterow.Instancja.KolekcjaGrupUslug)
			{
				if(!string.IsNullOrEmpty(grupa.ZaufanyCertyfikat))
					certyfikaty.Add(grupa.ZaufanyCertyfikat);
			}
			_zaufaneCertyfikaty = new ZaufaneCertyfikaty(certyfikaty.ToArray());
		}

		#region Przechwycenie zaufanego certyfikatu
		bool RemoteCertValidate(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors error)
		{
			if(error == System.Net.Security.SslPolicyErrors.None)
			{
				return true;
			}
			if(_certyfikaty.Contains(cert.Subject))
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
