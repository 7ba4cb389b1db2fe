/*
 * Lays out the try-again screen's buttons and blurred backdrop at start, then turns left clicks or
 * taps into retry, home or more-games actions while JControlledCar.isTryagainShowing is set. Start
 * stores the instance in obj and remembers the loaded scene name, which retryfun reloads. Both
 * retry and home reset the car's level-fail state, restore the time scale, reapply the mute
 * setting to AudioListener and hide the car's try-again background.
 */
using UnityEngine;

public class newTryagainPage : MonoBehaviour {
	
	GUITexture newTryagainBtn;
	GUITexture newTryagainHomeBtn;
	GUITexture newTryagainblurBoard;
	GUITexture newTryagainMGamesBtn;
	GUITexture newTryagainAgainBoard;
	/// <summary>
	/// Scene name captured in Start; retryfun reloads it, so it is only valid after Start has run.
	/// </summary>
	public string levelName;
	// Onbtnclick's retrybtn retries through this.
	public static newTryagainPage obj;
	
	// Use this for initialization
	void Start () {
		obj = this;
		levelName = Application.loadedLevelName;
		
		newTryagainBtn = GameObject.Find("newTryagainBtn").guiTexture;
		// buttoncalculations gets this texture's size against a 1280 by 480 reference right before
		// guiControl.ydashval and zval are read for its inset, so keep each call paired with the
		// line after it.
		guiControl.buttoncalculations(newTryagainBtn.pixelInset.width,
		                              newTryagainBtn.pixelInset.height,
		                              1280,
		                              480);
		
		newTryagainBtn.pixelInset = new Rect(0,0,Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		
		newTryagainHomeBtn = GameObject.Find("newTryagainHomeBtn").guiTexture;
		guiControl.buttoncalculations(newTryagainHomeBtn.pixelInset.width,
		                              newTryagainHomeBtn.pixelInset.height,
		                              1280,
		                              480);
		newTryagainHomeBtn.pixelInset = new Rect(0,0,Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		
		newTryagainblurBoard = GameObject.Find("newTryagainblurBoard").guiTexture;
		// The backdrop fills the whole screen instead of using the button scaling.
		newTryagainblurBoard.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		newTryagainMGamesBtn = GameObject.Find("newTryagainMGamesBtn").guiTexture;
		guiControl.buttoncalculations(newTryagainMGamesBtn.pixelInset.width,
		                              newTryagainMGamesBtn.pixelInset.height,
		                              1280,
		                              480);
		newTryagainMGamesBtn.pixelInset = new Rect(0,0,Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		newTryagainAgainBoard = GameObject.Find("newTryagainAgainBoard").guiTexture;
		guiControl.buttoncalculations(newTryagainAgainBoard.pixelInset.width,
		                              newTryagainAgainBoard.pixelInset.height,
		                              1280,
		                              480);
		newTryagainAgainBoard.pixelInset = new Rect(0,0,Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
            // Taps are ignored while the more-games view is up.
            if (PromiseAdsManager.Instance && PromiseAdsManager.Instance.IsMoreGamesShowing) return;

			MovementControl(Input.mousePosition);
		}
	}
	
	void MovementControl(Vector2 position)
	{
		// The checks are separate ifs, each also gated on the try-again flag, so a tap made while
		// the screen is hidden does nothing.
		if(newTryagainMGamesBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{
			PromiseAdsManager.Instance.ShowMoreGamesNew();
		}

		if(newTryagainBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{	
			retryfun();
		}
		
		if(newTryagainHomeBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{
			JControlledCar.mee.resetvar_lvlfail();
			// The time scale is set back to 1 so the loaded menu runs at normal speed.
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
			if(mute.mute1==false)
			{
				AudioListener.volume=1;
			}
			else if(mute.mute1==true)
			{
				AudioListener.volume=0;
			}
			JControlledCar.mee.tryAgainBg.SetActive(false);
		}

	}

	public void retryfun()
	{
		JControlledCar.mee.resetvar_lvlfail();
		JControlledCar.started = false;
		Application.LoadLevel(levelName);
		Time.timeScale = 1;
		
		if(mute.mute1==false)
		{
			AudioListener.volume=1;
		}
		else if(mute.mute1==true)
		{
			AudioListener.volume=0;
		}
		JControlledCar.mee.tryAgainBg.SetActive(false);
		// Cleared because the flag is static and would otherwise outlive the scene reload, leaving
		// these buttons live.
		JControlledCar.isTryagainShowing = false;
	}
}
