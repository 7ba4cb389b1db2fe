/*
 * Spins this object and grows a dotted loading text, then loads the scene named by the static
 * levelName.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{

	public TextMesh loadingTxt;
	public static string levelName = "";



void Start ()
    {
        loadingTxt.text = "Loading.";
	    InvokeRepeating ("loadingprogress", 1, 0.5f); 	//animating loading text
	}
	

	
	void loadingprogress ()
	{

		loadingTxt.text = loadingTxt.text + ".";
		// The third tick reaches 11 characters, about two seconds after Start.
		if (loadingTxt.text.Length > 10) 
		{
			loadingTxt.text = "Loading.";
			
			Application.LoadLevel (levelName);
		}
	

}

	void Update () {
	        transform.Rotate (Vector3.back * 3f);
	}
}
