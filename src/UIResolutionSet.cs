using UnityEngine;

public class UIResolutionSet : MonoBehaviour {

	/// <summary>
	/// Fits an x offset laid out for a 1280x720 screen to the screen's shape; on 1280x720 it
	/// returns x.
	/// </summary>
	public static float newPosX(float x) {
		return x * ((float)Screen.width / Screen.height) / (1280f / 720f);
	}
}
