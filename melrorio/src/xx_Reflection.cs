/*
 * Creates instances of every loaded type that implements a given interface or derives from a given
 * type, and creates single instances of types by reflection. Assemblies and types are scanned in
 * the order the runtime reports them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Reflection;
using System.Runtime.Remoting;

namespace melrorio
{
	public class xx_Reflection
	{
		public static T[] GetInstances<T>() where T : class
		{
			List<T> result = new List<T>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type t in a.GetTypes())
				{
					foreach (Type i in t.GetInterfaces())
					{
						// Only concrete types with a public parameterless constructor, or value
						// types, are created; GetInterfaces also lists interfaces inherited
						// through base types.
						if (typeof(T).Equals(i) && !t.IsAbstract && (t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null))
						{
							T inst = System.Activator.CreateInstance(t) as T;
							if (inst != null)
							{
								result.Add(inst);
							}
						}
					}
				}
			}
			return result.ToArray();
		}

		public static T[] GetInstancesDerivedFrom<T>() where T : class
		{
			List<T> result = new List<T>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type t in a.GetTypes())
				{
					if (typeof(T).IsAssignableFrom(t))
					{
						// T itself, abstract types and reference types without a public
						// parameterless constructor are skipped.
						if (typeof(T).Equals(t) || t.IsAbstract || (!t.IsValueType && t.GetConstructor(Type.EmptyTypes) == null))
						{
							continue;
						}
						T inst = System.Activator.CreateInstance(t) as T;
						if (inst != null)
						{
							result.Add(inst);
						}
					}
				}
			}
			return result.ToArray();
		}

		public static object CreateInstance(System.Type type)
		{
			object instance = null;

			try
			{
				instance = System.Activator.CreateInstance(type);

				ObjectHandle oh = instance as ObjectHandle;
				if (oh != null)
				{
					instance = oh.Unwrap();
				}
			}
			catch (System.Exception ex)
			{
				// A failure is reported through xx_Debug.Fail and not rethrown, so callers get
				// null.
				xx_Debug.Fail("Unable to create instance of type '{0}'", -1, ex, new object[] { type.FullName });
			}

			return instance;
		}
	}
}
