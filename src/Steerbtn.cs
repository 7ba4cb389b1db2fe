/*
 * Attached to each steering-choice object and to a next button. Clicking a choice stores its
 * number (1–4) in the static SELECTEDSTEER. It also moves the highlight patch to a fixed position
 * over that choice and swings the choice with two timed rotations.
 */
using UnityEngine;

public class Steerbtn : MonoBehaviour {
	/// <summary>
	/// Static, so the choice remains after this scene unloads. It stays 0 until a choice is
	/// clicked.
	/// </summary>
	public static int SELECTEDSTEER;
	
	public GameObject patch;
	
	
	private int nextlevel;
	public static int unlocklevel;
	private int goodsscore;
	public static int levelscore;
	private int timebonus;

	public GameObject steer1;
	
	public GameObject steer2;
		
	public GameObject steer3;
	
	public GameObject steer4;

	void Start(){
		// The highlight stays hidden until the first selection places it.
		patch.SetActive(false);
	}	

	void rotateIn1(){
		iTween.RotateTo(steer1,iTween.Hash("x",0,"y",0,"z",90));
	}
	void rotateOut1(){
		iTween.RotateTo(steer1,iTween.Hash("x",0,"y",0,"z",-90));
	}
	
	void rotateIn2(){
		iTween.RotateTo(steer2,iTween.Hash("x",0,"y",0,"z",90));
	}
	void rotateOut2(){
		iTween.RotateTo(steer2,iTween.Hash("x",0,"y",0,"z",-90));
	}
	
	void rotateIn3(){
		iTween.RotateTo(steer3,iTween.Hash("x",0,"y",0,"z",90));
	}
	void rotateOut3(){
		iTween.RotateTo(steer3,iTween.Hash("x",0,"y",0,"z",-90));
	}
	
	void rotateIn4(){
		iTween.RotateTo(steer4,iTween.Hash("x",0,"y",0,"z",90));
	}
	void rotateOut4(){
		iTween.RotateTo(steer4,iTween.Hash("x",0,"y",0,"z",-90));
	}

	
	
	/// <summary>
	/// The checks are separate ifs, but the names differ, so at most one branch runs per click.
	/// </summary>
	void OnMouseDown()
	{
		if (gameObject.name=="steer1") 
		{
			SELECTEDSTEER = 1;
			patch.SetActive(true);
			// These coordinates are hard-coded to the scene layout and must move if the choices
			// move.
			patch.transform.position = new Vector3(3.732554f,2.219355f,-0.3408355f);
			
			Invoke("rotateIn1",0f);
			// rotateOut starts 0.2 s after rotateIn, so the object turns toward z 90 and then
			// toward z -90.
			Invoke("rotateOut1",0.2f);
			
		}
		
		if (gameObject.name=="steer2") 
		{
			SELECTEDSTEER = 2;
			patch.SetActive(true);
			patch.transform.position = new Vector3(6.623794f,2.219355f,-0.3408355f);
			Invoke("rotateIn2",0f);
			Invoke("rotateOut2",0.2f);
			
		}
		
		if (gameObject.name=="steer3") 
		{
			SELECTEDSTEER = 3;
			patch.SetActive(true);
			patch.transform.position = new Vector3(3.807655f,-0.3727344f,-0.3408355f);
			Invoke("rotateIn3",0f);
			Invoke("rotateOut3",0.2f);
			
			
		}
		
		if (gameObject.name=="steer4") 
		{
			SELECTEDSTEER = 4;
			patch.SetActive(true);
			patch.transform.position = new Vector3(6.699459f,-0.3727344f,-0.3408355f);
			Invoke("rotateIn4",0f);
			Invoke("rotateOut4",0.2f);
			
			
			
		}
		
			
		if (gameObject.name=="factnextbtn")
		{
			
			Application.LoadLevel("TruckSelection");
			
			 
		}
		
	}
	
}
