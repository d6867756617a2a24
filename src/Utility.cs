using UnityEngine;

public static class Utility
{
	/// <summary>
	/// Where the touch or pointer is on the screen.
	/// </summary>
	public static Vector3 touchPosition()
	{
		return Input.mousePosition;
	}
}
