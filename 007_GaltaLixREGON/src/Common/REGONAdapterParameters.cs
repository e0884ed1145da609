using System;
using System.Collections.Specialized;
using System.Text;


namespace GaltaLix.REGON.Common
{
	/// <summary>
	/// 	Class that provides method to store, export and import under <br/>
	/// control adapter parameters. 
	/// </summary>
	public class REGONAdapterParameters : NameValueCollection, ICloneable
	{
		//Base64 zapewnia bezpieczny sposób 
		//zakodowania znaków w adresach url wraz z parametrami

		private static UnicodeEncoding encoding = new UnicodeEncoding();

		/// <summary>
		/// UTF-16 bytes shown as Base64. The Base64 alphabet holds no | or , so encoded keys and
		/// values never clash with the separators.
		/// </summary>
		private string base64Encode(string ucw) 
		{
			return  System.Convert.ToBase64String(encoding.GetBytes(ucw)); 
		}
		private string base64Decode(string cw) 
		{
			return encoding.GetString(System.Convert.FromBase64String(cw)); 
		}

		///<summary>
		/// 	Method that exports parameter to string.
		///</summary>
		/// <returns>Parametry w postaci string</returns>
		public virtual string ExportToString()
		{
			// Each key and value is encoded, pairs are written as key|value joined by commas, and
			// the whole line is encoded once more. No keys gives an empty string, which
			// ImportFromString reads as no parameters.
			if (Keys.Count == 0)
				return "";

			StringBuilder result = new StringBuilder();

			//klucze i wartości kodujemy przy użyciu base64

			string val;
			foreach (string key in Keys)
			{
				// Several values under one key come back from the indexer as one comma-joined
				// value.
				val = base[key];
				result.Append(base64Encode(key));
				result.Append("|");
				result.Append(base64Encode(val));
				result.Append(",");
			}

			//opuszczamy przecinek na końcu
			if (result[result.Length - 1] == ',') result.Remove(result.Length - 1, 1);

			return base64Encode(result.ToString());
		}


		///<summary>
		/// 	Method that imports parameter from string.<br/>
		///</summary>
		///<param name="paramsString">String with parameters representation.</param>
		public virtual void ImportFromString(string paramsString)
		{
			// Clears first, so old contents are dropped even when the input is empty.
			Clear();
			if (paramsString == null || paramsString.Length == 0)
				return;

			string decodedParamsString = base64Decode(paramsString);

			string[] 
				keyValues, 
				//klucze i wartośći w postaci string zakodowane przy użyciu Base64 rozdzielane przecinkami
				paramsPairs = decodedParamsString.Split(",".ToCharArray());

			//klucze i wartości oddzielane kreską
			foreach (string pairString in paramsPairs)
			{
				// Each pair needs both a key part and a value part; a missing part throws
				// IndexOutOfRangeException and malformed Base64 throws FormatException.
				keyValues = pairString.Split("|".ToCharArray());
				//dekodujemy zarówno klucze jak i wartości
				base[base64Decode(keyValues[0])] = base64Decode(keyValues[1]);
			}
		}

		/// <summary>
		/// Copies the current keys into a new instance; several values under one key become one
		/// comma-joined value, as in export.
		/// </summary>
		public object Clone()
		{
			REGONAdapterParameters ret = 
				new REGONAdapterParameters();
			foreach (string key in Keys)
			{
				ret[key] = base[key];
			}
			return ret;
		}
	}
}
