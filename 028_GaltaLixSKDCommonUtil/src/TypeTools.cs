/*
 * Lazily enumerates the types of every assembly currently loaded in the application domain,
 * reading each simple assembly name once and tolerating assemblies whose types only partly load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;
using GaltaLix.SKD.Common.Util.Properties;

namespace GaltaLix.SKD.Common.Util
{

	public static class TypeTools
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(TypeTools));
		#region IterateAllTypes
		public static IEnumerable<Type> IterateAllTypes()
		{
			HashSet<string> processed_assemblies_names = new HashSet<string>();

			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				// If two loaded assemblies share a simple name, only the first one returned is
				// scanned.
				if (processed_assemblies_names.Add(a.GetName().Name) == false)
					continue;

				foreach (Type t in GetTypes(a))
				{
					yield return t;
				}
			}
		}

		private static IEnumerable<Type> GetTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				if (Log.IsWarnEnabled)
				{
					foreach(Exception e in ex.LoaderExceptions)
					{
						string str = String.Format(Resources.Ex_ErrorLoadingTypeFormat, assembly.FullName);
						Log.Warn(str, e);
					}
				}

				// Each loader failure is logged as a warning, and the types that did load are
				// still returned.
				return ex.Types.Where(type => type != null);
			}
		}

		#endregion
	}
}
