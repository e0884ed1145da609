// Example of the broker data layer (020 on 026): opens a broker session (PolaczenieBazyDanych, schema
// PE_EGiB_BROKER), registers a notification from a county's EGiB system to JALLANIA, commits it,
// reads it back in a new session with its status and status history, and prints them.
// Usage: mono BrokerBazaDanych.exe [sender code [title]]
using System;
using Pelrenor.JALLANIA.Broker.BazaDanych;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.Zawiadomienie;

namespace BrokerBazaDanych
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			long id;
			using (var polaczenie = new PolaczenieBazyDanych())
			{
				var zawiadomienie = new Zawiadomienie
				{
					KOD_NADAWCY = args.Length > 0 ? args[0] : "0201",
					KOD_ADRESATA = "JALLANIA",
					TYTUL = args.Length > 1 ? args[1] : "Zawiadomienie o zmianach w EGiB",
					TYP = ETypZawiadomienia.Egib2Jallania,
					STATUS = EStatusZawiadomienia.PrzyjeteDoObslugi,
					URI = "{TYP_ZAWIADOMIENIA}/{ID_ZAWIADOMIENIA}.zip"
				};
				id = zawiadomienie.ZarejestrujZawiadomienie(polaczenie.Kontekst);
				polaczenie.Zatwierdz();
			}

			using (var polaczenie = new PolaczenieBazyDanych())
			{
				var zawiadomienie = Zawiadomienie.PobierzZawiadomienie(polaczenie.Kontekst, id);
				if (zawiadomienie == null)
				{
					Console.Error.WriteLine("Nie odczytano zawiadomienia {0}.", id);
					return 1;
				}
				Console.WriteLine("Zawiadomienie {0}: {1} ({2}, {3} -> {4}, {5})", id, zawiadomienie.TYTUL, zawiadomienie.TYP,
					zawiadomienie.KOD_NADAWCY, zawiadomienie.KOD_ADRESATA, zawiadomienie.URI);
				Console.WriteLine("Status: {0} od {1:yyyy-MM-dd HH:mm:ss}", zawiadomienie.STATUS, zawiadomienie.DATA_AKTUALNEGO_STATUSU);
				foreach (var status in ZawiadomieniaStatusy.PobierzZawiadomienieWgZawiadomienieId<object>(polaczenie.Kontekst, id))
					Console.WriteLine("Historia: {0} {1:yyyy-MM-dd HH:mm:ss}", status.STATUS, status.DATA);
			}
			return 0;
		}
	}
}
