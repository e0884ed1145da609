/*
 * Point with any number of coordinates, compared coordinate by coordinate with an absolute
 * tolerance of 1e-6.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace JALLANIA.Kontrole
{
	public class Wierzcholek
	{
		public Wierzcholek(IEnumerable<double> wspolrzedne)
		{
			// ToList copies the input, so later changes to the caller's sequence or array do not
			// alter the vertex.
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
				// For example, (1.0, 2.0) equals (1.0000005, 2.0) because the difference is 5e-7;
				// points of different dimension are never equal.
				if (Math.Abs(Wspolrzedne[index] - inny.Wspolrzedne[index]) > 1e-6)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Equality within tolerance is not transitive, so the hash code depends only on the
		/// number of coordinates.
		/// </summary>
		public override int GetHashCode()
		{
			// Every 2-D point hashes to 63, that is 17 + 23 * 2.
			return 17 + 23 * Wspolrzedne.Count;
		}
	}
}
