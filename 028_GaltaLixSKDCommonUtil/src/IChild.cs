/*
 * Declares a settable Parent link typed by the parent's type.
 */
namespace GaltaLix.SKD.Common.Util
{
	public interface IChild<ParentType>
	{
		ParentType Parent { get;set;}
	}
}
