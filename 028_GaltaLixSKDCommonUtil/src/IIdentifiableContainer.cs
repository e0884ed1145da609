/*
 * Lets Group.GetById search inside objects that hold identifiable items.
 */
using System;

namespace GaltaLix.SKD.Common.Util
{
	public interface IIdentifiableContainer
	{
		object GetById(Type t, string id);
		T GetById<T>(string id);
	}
}
