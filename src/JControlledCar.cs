using UnityEngine;

/// <summary>
/// The truck of a level. The first accelerator press starts the run and its time counts until a
/// crash fails the level or the finish opens the level-complete screen. The driving itself is the
/// engine's physics.
/// </summary>
public class JControlledCar : MonoBehaviour {

	public static int currentlevel;
	public static bool started;
	public static bool level_fail;
	public static bool isTryagainShowing;
	public static float timeseconds;
	public static JControlledCar mee;

	public GameObject tryAgainBg;
	public GameObject levelCompleteBg;

	void Start () {
		mee = this;
		tryAgainBg.SetActive(false);
		started = false;
		timeseconds = 0;
	}

	void Update () {
		// Only the first press starts the run; a finished run keeps its time.
		if (multitouch1.accelG && !started && timeseconds == 0) {
			started = true;
		}
		if (started && !level_fail) {
			timeseconds += Time.deltaTime;
		}
	}

	// The truck crashed: the try-again page shows and the game is paused and silent until one of
	// its buttons restores both.
	void OnCollisionEnter () {
		level_fail = true;
		isTryagainShowing = true;
		tryAgainBg.SetActive(true);
		Time.timeScale = 0;
		AudioListener.volume = 0;
	}

	// The truck reached the finish: the level-complete screen rates the run from its own Start.
	void OnTriggerEnter () {
		started = false;
		levelCompleteBg.SetActive(true);
	}

	public void resetvar_lvlfail () {
		level_fail = false;
		isTryagainShowing = false;
		started = false;
		timeseconds = 0;
	}
}
