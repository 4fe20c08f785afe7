/*
 * Turns a type name into a Type by trying Type.GetType first and then each assembly loaded in the
 * current domain. It returns null when none of them knows the name.
 */
using System;
using System.Reflection;

namespace FullSerializer.Internal
{
	internal static class fsTypeLookup
	{
		public static Type GetType(string typeName)
		{
			Type found = Type.GetType(typeName);
			if (found != null)
			{
				return found;
			}

			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				found = assembly.GetType(typeName);
				if (found != null)
				{
					return found;
				}
			}

			return null;
		}
	}
}
