using UnityEngine;

/// <summary>
/// The camera that follows the truck (the following is the engine's) and the run time it shows.
/// </summary>
public class newsmoothfollow : MonoBehaviour {

	// The run time in whole minutes and the whole seconds left over, e.g. 90.4 s gives 1 and 30.
	public static int displayMinutes { get { return (int)JControlledCar.timeseconds / 60; } }
	public static int displaySeconds { get { return (int)JControlledCar.timeseconds % 60; } }
}
