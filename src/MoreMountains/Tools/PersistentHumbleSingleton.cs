using UnityEngine;

namespace MoreMountains.Tools
{
	/// <summary>
	/// One instance kept across scene loads, as PersistentSingleton.
	/// </summary>
	public class PersistentHumbleSingleton<T> : PersistentSingleton<T> where T : Component
	{
	}
}
