using System;
using System.Globalization;

namespace JALLANIA.Kontrole
{
	public static class NarzedziaDanych
	{
		/// <summary>
		/// Zwraca podaną wartość w postaci ciągu znaków,
		/// który może zostać wykorzystany jako fragment
		/// instrukcji SQL.
		/// </summary>
		public static string FormatujLiteral(object wartosc)
		{
			// Doubling single quotes keeps a string literal intact inside a DataTable.Select
			// expression.
			if (wartosc is string)
				return string.Format("'{0}'", ((string) wartosc).Replace("'", "''"));

			if (wartosc is DateTime)
				return string.Format(CultureInfo.InvariantCulture, "#{0}#", wartosc);

			// Numbers are formatted invariantly so the decimal separator is always a dot.
			if (wartosc is IFormattable)
				return ((IFormattable) wartosc).ToString(null, CultureInfo.InvariantCulture);

			return wartosc.ToString();
		}
	}
}
