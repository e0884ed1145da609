/*
 * Wraps the notification service contract for callers that have only identifier strings. The
 * string overloads build the matching request objects and pass them to the typed overloads, which
 * forward each call to the base class's Serwis. Every instance is built on one static emulator
 * shared by all clients. The package download also writes the returned ZIP bytes to a file.
 */
using System.IO;
using Pelrenor.JALLANIA.Broker.Adaptery.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using Pelrenor.JALLANIA.Broker.Emulatory.Emulatory;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Zawiadomienie
{
	public class KlientInterfejsu: KlientBazowy<IZawiadomienie>, IZawiadomienie, ITest
	{
		/// <summary>
		/// Static, so every KlientInterfejsu instance passes the same emulator object to the base
		/// constructor.
		/// </summary>
		private static readonly EmulatorZawiadomienia EmulatorZawiadomienia = new EmulatorZawiadomienia();
	
		public KlientInterfejsu(): base(EmulatorZawiadomienia)
		{
		}

		public PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(string identyfikatorSystemowyZawiadomienia)
		{
			return PobierzInformacjeOZawiadomieniu(new PobierzInformacjeOZawiadomieniuObiektZapytania
			{
				IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia
				{
					IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia
				}
			});
		}
		
		public void PobierzPaczkeZawiadomienia(string identyfikatorSystemowyZawiadomienia, string pelnaSciezkaPaczkiZawiadomienia)
		{
			PobierzPaczkeZawiadomieniaObiektOdpowiedzi obiektOdpowiedzi = PobierzPaczkeZawiadomienia(new PobierzPaczkeZawiadomieniaObiektZapytania
			{
				IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia
				{
					IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia
				}
			});

			// Any file already at the target path is removed first, so afterwards the file holds
			// only this package's bytes.
			if(File.Exists(pelnaSciezkaPaczkiZawiadomienia))
			{
				File.Delete(pelnaSciezkaPaczkiZawiadomienia);
			}
			
			// The response and its package are dereferenced without null checks. A missing package
			// throws here, after any earlier file at the path has already been deleted.
			File.WriteAllBytes(pelnaSciezkaPaczkiZawiadomienia, obiektOdpowiedzi.PaczkaZawiadomienia.PlikZip);
		}
		
		public PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(string identyfikatorSystemu)
		{
			return PobierzInformacjeOSystemie(new PobierzInformacjeOSystemieObiektZapytania
			{
				IdentyfikatorSystemu = new IdentyfikatorSystemu
				{
					IdentyfikatorSystemowy = identyfikatorSystemu
				}
			});
		}

		public PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania)
		{
			return Serwis.PobierzInformacjeOZawiadomieniu(pobierzInformacjeOZawiadomieniuObiektZapytania);
		}

		public PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania)
		{
			return Serwis.PobierzPaczkeZawiadomienia(pobierzPaczkeZawiadomieniaObiektZapytania);
		}
		
		public PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania)
		{
			return Serwis.PobierzInformacjeOSystemie(pobierzInformacjeOSystemieObiektZapytania);
		}
		
		/// <summary>
		/// These fixed group and interface names are handed to KlientBazowy through its overridable
		/// hooks.
		/// </summary>
		protected override string DajNazweGrupyUslug()
		{
			return "JALLANIA";
		}
		
		protected override string DajNazweInterfejsu()
		{
			return "Zawiadomienie";
		}

		public bool CzyDziala()
		{
			// The response is ignored. The method returns true whenever this call completes, and
			// any exception from the call reaches the caller rather than becoming false.
			PobierzInformacjeOSystemie("JALLANIA");
			return true;
		}
	}
}
