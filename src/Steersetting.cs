/*
 * Keeps a left/right steering preference in PlayerPrefs, defaulting to "Right". It shows the
 * object opposite to the stored side. The static mee lets other scripts toggle it.
 */
using UnityEngine;

public class Steersetting : MonoBehaviour {
	
	public static Steersetting mee;

	public static string SteerSelection = "SteerSelection";
	
	public GameObject rightsteer;
	
	public GameObject leftsteer;

	void Start () {
		
		// Set in Start, so calls through mee fail before this object starts.
		mee = this;
		
		if(PlayerPrefs.HasKey(SteerSelection)){
		}else{
			
			PlayerPrefs.SetString(SteerSelection,"Right");
		}
		
		if(PlayerPrefs.GetString(SteerSelection)=="Right"){
			
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
			
		}
		else{
			
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}
		
		
	}
	
	/// <summary>
	/// Flips the stored side and swaps which object is visible.
	/// </summary>
	public void ChangeTheDamnSprite(){
		
		if(PlayerPrefs.GetString(SteerSelection)=="Right"){
			
			PlayerPrefs.SetString(SteerSelection,"Left");
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
			
		}else{
			PlayerPrefs.SetString(SteerSelection,"Right");
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}
		
	}
}
