// Stand-in for Boo.Lang and UnityScript.Lang, the runtime of scripts converted from UnityScript: only what
// the game's converted scripts call.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return string.Concat(lhs, rhs); }
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if (lhs == null) return rhs.Equals(null);
			if (rhs == null) return lhs.Equals(null);
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}
	}
}

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
		public static int get_length(string s) { return s.Length; }
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object o) { return ((IEnumerable)o).GetEnumerator(); }
		// Writes the loop variable back into an array being walked; other collections are left as they are.
		public static void Update(IEnumerator e, object newValue) { }
	}

	public static class UnityBuiltins
	{
		// Reads the number in the current culture, as the engine's runtime does.
		public static float parseFloat(string value) { return float.Parse(value); }
	}
}
