// Stand-in for the Unity engine, not the engine: only what the scripts and their host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1
	}

	/// <summary>
	/// Base of everything the engine makes; every object made so far is kept for Resources.
	/// </summary>
	public class Object
	{
		internal static readonly List<Object> all = new List<Object>();

		public HideFlags hideFlags;

		public Object()
		{
			all.Add(this);
		}

		/// <summary>
		/// True when the object exists, as in <c>if (r)</c>.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return (object)o != null;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Every object of the type made so far, inactive or hidden ones too.
		/// </summary>
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			return Object.all.Where(type.IsInstanceOfType).ToArray();
		}
	}
}
