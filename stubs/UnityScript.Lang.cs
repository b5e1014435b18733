/*
 * Stand-in for UnityScript.Lang, Unity's script runtime (not served by NuGet): Array, the dynamic
 * list of UnityScript, and the two UnityRuntimeServices calls that animationScript makes to walk
 * an enumerable and write each element back.
 */
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) => ((IEnumerable)obj).GetEnumerator();

		/// <summary>Writes a changed element back; the elements walked here are objects, changed in place.</summary>
		public static void Update(IEnumerator e, object newValue)
		{
		}
	}
}
