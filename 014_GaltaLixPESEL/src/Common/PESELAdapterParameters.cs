using System;
using System.Collections.Specialized;
using System.Text;

namespace GaltaLix.PESEL.Common
{
	/// <summary>
	/// Acts as a container for all parameters that are necessary for
	/// connecting to a particular PESEL database. Inherits from 
	/// NameValueCollection.
	///
	/// This class also provides basic serialization and deserialization
	/// facilities.
	/// </summary>
	[Serializable()]
	public class PESELAdapterParameters : NameValueCollection, ICloneable
	{
		/// <summary>
		/// UTF-16 little-endian turns each character into two bytes, so "a" encodes to "YQA=".
		/// </summary>
		private static System.Text.UnicodeEncoding encoding = new UnicodeEncoding();
  
		/// <summary>
		/// encodes to Base64.
		/// </summary>
		private string base64Encode(string ucw)
		{
			return System.Convert.ToBase64String(encoding.GetBytes(ucw));
		}

		/// <summary>
		/// decodes from Base64.
		/// </summary>
		private string base64Decode(string cw)
		{
			return encoding.GetString(System.Convert.FromBase64String(cw));
		}

		/// <summary>
		/// exports the contents of parameter collection
		/// to base 64-encoded string.
		/// </summary>
		public virtual string ExportToString()
		{
			// An empty collection exports as "", which ImportFromString turns back into an empty
			// collection.
			if (Keys.Count == 0)
			{
				return "";
			}
			StringBuilder sb = new StringBuilder();
			string val;
			// Key and value are encoded separately, then the whole list is encoded again. Base64
			// never contains ',' or '|', so these separators cannot clash with contents. A key
			// with several values exports them as one comma-joined value.
			foreach (string s in Keys)
			{
				val = this[s];
				sb.Append(base64Encode(s));
				sb.Append("|");
				sb.Append(base64Encode(val));
				sb.Append(",");
			}
			if (sb[sb.Length-1]==',')
			{
				sb.Remove(sb.Length-1,1);
			}
			return base64Encode(sb.ToString());
		}

		/// <summary>
		/// imports the parameters from the base 64-encoded
		/// string.
		/// </summary>
		/// <param name="paramsString"></param>
		public virtual void ImportFromString(string paramsString)
		{
			// Existing entries are dropped even when the input is empty.
			Clear();
			if (paramsString == null || paramsString.Length == 0)
			{
				return;
			}
			string allParams = base64Decode(paramsString);
			string[] paramPairs = allParams.Split(",".ToCharArray());
			string[] keyValuePair;
			foreach (string pp in paramPairs)
			{
				keyValuePair = pp.Split("|".ToCharArray());
				// Each pair must contain exactly one '|'. Otherwise this throws
				// IndexOutOfRangeException, or FormatException for text that is not Base64.
				this[base64Decode(keyValuePair[0])]=base64Decode(keyValuePair[1]);
			}
		}

		/// <summary>
		/// creates a copy of this collection.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			PESELAdapterParameters ret = new PESELAdapterParameters();
			foreach (string key in Keys)
			{
					ret[key] = this[key];
			}
			return ret;
		}

	}
}
