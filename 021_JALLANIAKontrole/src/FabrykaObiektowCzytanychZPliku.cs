/*
 * Caches one object per file, built by a caller-supplied read function, and rebuilds it once the
 * file's last-write time is later than the moment it was last read. DajObiekt turns the path into
 * a canonical key, checks the cache, and rereads under the lock only if needed. It then returns
 * the cached object. Every dictionary access goes through the single _sync lock.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace JALLANIA.Kontrole
{
	public class FabrykaObiektowCzytanychZPliku<T>
	{
		/// <summary>
		/// Keys are canonical file URI strings from DajKanonicznaSciezke, compared
		/// case-insensitively.
		/// </summary>
		private readonly Dictionary<string, Element> _elementy = new Dictionary<string, Element>(StringComparer.OrdinalIgnoreCase);
		private readonly Func<string, T> _funkcjaOdczytu;
		private readonly object _sync = new object();

		public FabrykaObiektowCzytanychZPliku(Func<string, T> funkcjaOdczytu)
		{
			_funkcjaOdczytu = funkcjaOdczytu;
		}

		public T DajObiekt(string sciezka)
		{
			var sciezkaKanoniczna = DajKanonicznaSciezke(sciezka);
			DateTime dataModyfikacji = new FileInfo(sciezka).LastWriteTime;
			if (CzyTrzebaCzytacPlik(sciezkaKanoniczna, dataModyfikacji))
			{
				lock (_sync)
				{
					// Checked again inside the lock so that two threads that both saw a stale
					// entry do not both call the read function.
					if (CzyTrzebaCzytacPlik(sciezkaKanoniczna, dataModyfikacji))
					{
						T obiekt = _funkcjaOdczytu(sciezka);
						// The stored time is the moment of reading, so a later file write makes
						// LastWriteTime exceed it and triggers a reread.
						var element = new Element(DateTime.Now, obiekt);
						_elementy[sciezkaKanoniczna] = element;
					}
				}
			}
			lock (_sync)
			{
				return _elementy[sciezkaKanoniczna].Obiekt;
			}
		}

		private bool CzyTrzebaCzytacPlik(string sciezkaKanoniczna, DateTime dataModyfikacji)
		{
			lock (_sync)
			{
				return (!_elementy.ContainsKey(sciezkaKanoniczna)) || (dataModyfikacji > _elementy[sciezkaKanoniczna].DataModyfikacji);
			}
		}

		private static string DajKanonicznaSciezke(string sciezka)
		{
			if (!Path.IsPathRooted(sciezka))
			{
				// Relative paths are resolved against the current directory first, so "a.xml" with
				// current directory C:\d and "C:\d\a.xml" give the same key.
				sciezka = Path.Combine(Directory.GetCurrentDirectory(), sciezka);
			}
			return new Uri(sciezka).ToString();
		}

		private class Element
		{
			public readonly DateTime DataModyfikacji;
			public readonly T Obiekt;

			public Element(DateTime dataModyfikacji, T o)
			{
				DataModyfikacji = dataModyfikacji;
				Obiekt = o;
			}
		}
	}
}
