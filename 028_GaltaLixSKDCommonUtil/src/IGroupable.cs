/*
 * Lets a Group set and read an item's owning group.
 */
namespace GaltaLix.SKD.Common.Util
{
	public interface IGroupable
	{
		Group ParentGroup
		{
			get;
			set;
		}
	}
}
