/*
 * Exposes a settable Name, which Group fills from XML.
 */
namespace GaltaLix.SKD.Common.Util
{
	public interface INameable
	{
		string Name
		{
			get;
			set;
		}
	}
}
