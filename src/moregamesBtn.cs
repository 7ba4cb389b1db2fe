/*
 * Hides MgamesCamer in Awake and shows it again after timeDealyToShow seconds; clicking only
 * prints.
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour
{
	private GameObject count;
	private GUIText countext;
	private GUITexture notification;
	public GameObject MgamesCamer;
	public float timeDealyToShow = 2;
	void Awake ()
	{
	
		MgamesCamer.SetActive(false);
		Invoke ("reactiveIt", timeDealyToShow);
	}
	void reactiveIt()
	{
		MgamesCamer.SetActive(true);
	}




	void OnMouseDown()
	{
		print ("openMoregames");

	}
}
