/*
 * Stand-in for UnityScript.Lang, Unity's script runtime (not served by NuGet): Array, the dynamic
 * list of UnityScript.
 */
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
	}
}
