/*
 * Exposes a settable string Id, which Group.GetById compares.
 */
namespace GaltaLix.SKD.Common.Util
{
	public interface IIdentifiable
	{
		string Id
		{
			get;
			set;
		}
	}
}
