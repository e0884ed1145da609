using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace JALLANIA.Kontrole
{
	/// <summary>
	/// Point of any dimension; coordinates cannot be changed after construction.
	/// </summary>
	public class Wierzcholek
	{
		public Wierzcholek(IEnumerable<double> wspolrzedne)
		{
			Wspolrzedne = wspolrzedne.ToList().AsReadOnly();
		}

		public Wierzcholek(params double[] wspolrzedne)
		{
			Wspolrzedne = wspolrzedne.ToList().AsReadOnly();
		}

		public ReadOnlyCollection<double> Wspolrzedne { get; private set; }

		public override bool Equals(object obj)
		{
			var inny = obj as Wierzcholek;
			if (inny == null)
				return false;
			if (Wspolrzedne.Count != inny.Wspolrzedne.Count)
				return false;
			for (int index = 0; index < Wspolrzedne.Count; index++)
			{
				// Coordinates within 1e-6 of each other count as equal.
				if (Math.Abs(Wspolrzedne[index] - inny.Wspolrzedne[index]) > 1e-6)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Points that are equal within tolerance can still get different hash codes, so hash-based
		/// lookups may miss them.
		/// </summary>
		public override int GetHashCode()
		{
			return Wspolrzedne.Aggregate(17, (h, w) => h + 23 * w.GetHashCode());
		}
	}
}
