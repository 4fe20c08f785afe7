/*
 * Finds the interface that a type or any of its base classes implements and that matches a given
 * interface. Generic interfaces match by their open definition, so asking for IList<> on a
 * List<int> returns IList<int>.
 */
using System;

namespace FullSerializer.Internal
{
	public static class fsReflectionUtility
	{
		public static Type GetInterface(Type type, Type interfaceType)
		{
			// A closed generic such as IList<int> is rejected, because generic implementations are
			// only ever compared through GetGenericTypeDefinition.
			if (fsPortableReflection.Resolve(interfaceType).IsGenericType &&
				!fsPortableReflection.Resolve(interfaceType).IsGenericTypeDefinition)
			{
				throw new ArgumentException("GetInterface requires that if the interface type is generic, then it must be the generic type definition, not a specific generic type instantiation");
			}

			while (type != null)
			{
				foreach (Type implemented in type.GetInterfaces())
				{
					if (fsPortableReflection.Resolve(implemented).IsGenericType)
					{
						if (interfaceType == implemented.GetGenericTypeDefinition())
						{
							return implemented;
						}
					}
					else if (interfaceType == implemented)
					{
						return implemented;
					}
				}

				type = fsPortableReflection.Resolve(type).BaseType;
			}

			// Reached when neither the type nor any base class implements a match.
			return null;
		}
	}
}
