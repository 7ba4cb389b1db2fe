using UnityEngine;

public class rotateMe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 0.5 degrees about Y each frame, so speed follows frame rate: 30 degrees per second
		// at 60 fps.
		transform.Rotate(0, 0.5f, 0);
	}
}
