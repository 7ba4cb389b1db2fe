using UnityEngine;

public class mute : MonoBehaviour {

	/// <summary>
	/// True when the game's sound is off.
	/// </summary>
	public static bool mute1;
}
