/*
 * Runs the level-complete screen: when it starts, it rates the finished run by its elapsed time,
 * adds the matching points to the saved total score and raises the saved unlocked-level count. It
 * also fades in one to three stars, records and shows the best time for the level, and asks the ad
 * manager for a level-complete ad if one exists. The buttons slide in from the left, and nextlvl
 * sends the player on to the next level through the "Loading" scene. Start must run showRating
 * before the score update and the star fades, because both read what showRating sets, and nextlvl
 * relies on Start having set nextlevel.
 */
using System;
using UnityEngine;

public class Levelcomplete : MonoBehaviour {
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject homebtn;
	public GameObject nextlvlbtn;
	public GameObject moregamesbtn;
	/// <summary>
	/// Reset to false each time this screen starts.
	/// </summary>
	public static bool inviteOneTime;
	/// <summary>
	/// Set to true in Start and left set; nothing in this class clears it.
	/// </summary>
	public static bool levelcomplete;
	/// <summary>
	/// Start sets it to the level just finished, and nextlvl increments it before loading that
	/// level.
	/// </summary>
	public static int nextlevel=0;
	/// <summary>
	/// One above the finished level, and written to LevelsUnlocked only if it is higher than the
	/// saved value.
	/// </summary>
	public static int unlocklevel;
	/// <summary>
	/// At most one of the three draw flags is set, since the branches in showRating exclude each
	/// other.
	/// </summary>
	private bool draw2Stars;
	private bool draw3Stars;
	private bool draw1Stars;
	/// <summary>
	/// Points for this run (5000, 3000 or 1000). Start adds it to the saved Score.
	/// </summary>
	public static int levelscore;
	/// <summary>
	/// Both labels are filled only by storeBestTime, and only for levels 1 to 12.
	/// </summary>
	public TextMesh yourTime;
	public TextMesh bestTime;
	/// <summary>
	/// The absolute value of JControlledCar.timeseconds, which showRating compares against the star
	/// bands.
	/// </summary>
	float _totalSecs;
	string text;
	/// <summary>
	/// Set to true by nextlvl before the next level loads, and left set for other code to read.
	/// </summary>
	public static bool cameFromLevelCompeter;

	/// <summary>
	/// iTween.MoveFrom starts each button at the x that UIResolutionSet.newPosX(-15) returns and
	/// moves it back to its placed local position in 0.5 s. The delays are staggered at 0.4, 0.6
	/// and 0.8 s, so the buttons arrive one after another.
	/// </summary>
	void anim(){
		iTween.MoveFrom(homebtn,iTween.Hash("x",UIResolutionSet.newPosX(-15),"time",.5,"delay",.4,"easetype",iTween.EaseType.easeOutExpo,"islocal",true));
		iTween.MoveFrom(nextlvlbtn,iTween.Hash("x",UIResolutionSet.newPosX(-15),"time",.5,"delay",.6,"easetype",iTween.EaseType.easeOutExpo,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",UIResolutionSet.newPosX(-15),"time",.5,"delay",.8,"easetype",iTween.EaseType.easeOutExpo,"islocal",true));
	}

	// Use this for initialization
	void Start () {
		// This only schedules tweens, so the buttons start sliding in while the rest of Start
		// runs.
		anim();
		// Seeds each level's best time only if no value is stored yet, so saved records are never
		// overwritten. A best of 100 minutes makes any real run under 100 minutes a record in
		// storeBestTime.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel2Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel3Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel4Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel5Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel6Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel7Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel8Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel9Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel10Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel11Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel12Min,100);
		}
		// The seconds part starts at 600, so on a run whose minutes equal the stored 100, any
		// seconds value up to 600 passes the <= test.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,600);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,600);
		}
		
		inviteOneTime = false;
		levelcomplete = true;
		// JControlledCar.currentlevel is the level just played, so with currentlevel 4, nextlevel
		// becomes 4 and unlocklevel becomes 5.
		nextlevel=JControlledCar.currentlevel;
		unlocklevel=nextlevel;
		unlocklevel++;
		// This must come before the score update and the star fades, because it sets levelscore
		// and the draw flags that they read.
		showRating();

        // The saved Score grows by levelscore each time this screen starts, so replaying a level
        // adds its points again.
        PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
        // The saved count only ever rises here: finishing level 2 while 6 levels are unlocked
        // leaves it at 6.
        if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
        }
		// Hides all three stars almost at once (0.003 s), so the fades below start from fully
		// transparent.
		iTween.FadeTo(star1,iTween.Hash("alpha",0,"time",.003,"delay",0));
		iTween.FadeTo(star2,iTween.Hash("alpha",0,"time",.003,"delay",0));
		iTween.FadeTo(star3,iTween.Hash("alpha",0,"time",.003,"delay",0));
		// Each set of stars fades in over 0.3 s, with each star starting 0.3 s after the one
		// before (0.6, 0.9, 1.2 s). Stars that are not drawn stay hidden.
		if(draw1Stars){
			iTween.FadeTo(star1,iTween.Hash("alpha",1,"time",.3,"delay",.6,"easetype","easeOutQuint"));
		}
		else if(draw2Stars){
			iTween.FadeTo(star1,iTween.Hash("alpha",1,"time",.3,"delay",.6,"easetype","easeOutQuint"));
			iTween.FadeTo(star2,iTween.Hash("alpha",1,"time",.3,"delay",.9,"easetype","easeOutQuint"));
		}
		else if(draw3Stars){
			iTween.FadeTo(star1,iTween.Hash("alpha",1,"time",.3,"delay",.6,"easetype","easeOutQuint"));
			iTween.FadeTo(star2,iTween.Hash("alpha",1,"time",.3,"delay",.9,"easetype","easeOutQuint"));
			iTween.FadeTo(star3,iTween.Hash("alpha",1,"time",.3,"delay",1.2,"easetype","easeOutQuint"));
		}
		// Runs after the score and unlock updates, and fills the time labels from the
		// newsmoothfollow minute and second values.
		storeBestTime();

		// The ad is requested only when a PromiseAdsManager instance exists; otherwise the screen
		// shows no ad.
		if (PromiseAdsManager.Instance != null)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	}
	/// <summary>
	/// Picks one of three bands from the elapsed time and sets the matching star flag and
	/// levelscore.
	/// </summary>
	private void showRating(){
	// Math.Abs makes a negative stored time rate the same as its positive value, so -180 counts as
	// 180.
	_totalSecs = Math.Abs(JControlledCar.timeseconds);
		
		// A value of exactly 150 starts the 2-star band; exactly 250 falls through to the last
		// branch.
		if (_totalSecs<150)
		{
			// For example, 120 seconds gives three stars and 5000 points, and 180 seconds gives
			// two stars and 3000 points.
			draw3Stars = true;
			levelscore = 5000;
		}
		else if (_totalSecs>=150 && _totalSecs<250)
		{
			draw2Stars = true;
			levelscore = 3000;
		}
		else
		{
			// Any time of 250 or more, such as 400, gives one star and 1000 points.
			levelscore = 1000;
			draw1Stars = true;
		}

	}

	/// <summary>
	/// Called when the next-level button is used. It relies on Start having set nextlevel to the
	/// finished level.
	/// </summary>
	public void nextlvl(){
		cameFromLevelCompeter = true;
		// After the increment, nextlevel is the level to load, so finishing level 3 gives 4.
		// JControlledCar.started is cleared before the scene change.
		nextlevel++; JControlledCar.started = false;
		// Chooses the vehicle for the level being loaded: truck1 for levels 1 to 3, truck3 for 4
		// and 5, truck4 for 6 and 7, and truck5 for 8 to 10. For any other level, selectedbike
		// keeps its current value.
		if(nextlevel==1){
			selectedBikeData.selectedbike = "truck1";
		}
		if(nextlevel==2){
			selectedBikeData.selectedbike = "truck1";
		}
		if(nextlevel==3){
			selectedBikeData.selectedbike = "truck1";
		}
		if(nextlevel==4){
			selectedBikeData.selectedbike = "truck3";
		}
		if(nextlevel==5){
			selectedBikeData.selectedbike = "truck3";
		}
		if(nextlevel==6){
			selectedBikeData.selectedbike = "truck4";
		}
		if(nextlevel==7){
			selectedBikeData.selectedbike = "truck4";
		}
		if(nextlevel==8){
			selectedBikeData.selectedbike = "truck5";
		}
		if(nextlevel==9){
			selectedBikeData.selectedbike = "truck5";
		}
		if(nextlevel==10){
			selectedBikeData.selectedbike = "truck5";
		}

		// The "Loading" scene reads this name. With nextlevel 4 it is "Level4".
		Loading.levelName="Level" + nextlevel;
		// Loads the "Loading" scene by name, not the level itself.
		Application.LoadLevel("Loading");


	}
	/// <summary>
	/// Only the block whose number matches JControlledCar.currentlevel runs. Each block compares
	/// the run time from newsmoothfollow with the stored best for that level, saves it if it is a
	/// record, then shows both times.
	/// </summary>
	void storeBestTime(){
		if(JControlledCar.currentlevel==1){
				// A run counts as a record when its minutes equal the stored minutes and its
				// seconds are at or below the stored seconds. For example, a stored 02:30 and a
				// run of 02:15 stores 02:15.
				if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel1Sec)){
					PlayerPrefs.SetInt(gameEnum.bestLevel1Min,newsmoothfollow.displayMinutes);
					PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,newsmoothfollow.displaySeconds);
					print ("new minutes and seconds record");
				}
				// A run counts as a record when its minutes are lower, whatever its seconds. For
				// example, a stored 02:10 and a run of 01:50 stores 01:50. Because the test above
				// already wrote equal minutes, this check still compares against the stored
				// minutes.
				if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel1Min)){
					print ("new minutes record");
					PlayerPrefs.SetInt(gameEnum.bestLevel1Min,newsmoothfollow.displayMinutes);
					PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,newsmoothfollow.displaySeconds);
				}
			// The "{0:00}" format pads each part to two digits, so 3 minutes and 7 seconds show as
			// "03:07".
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			// The best-time label is read back from PlayerPrefs after any update above, so a new
			// record shows as the best time straight away.
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel1Min),PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
		}
		if(JControlledCar.currentlevel==2){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel2Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel2Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel2Min),PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
		}
		if(JControlledCar.currentlevel==3){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel3Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel3Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel3Min),PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
		}
		if(JControlledCar.currentlevel==4){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel4Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel4Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel4Min),PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
		}
		if(JControlledCar.currentlevel==5){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel5Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel5Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel5Min),PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
		}
		if(JControlledCar.currentlevel==6){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel6Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel6Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel6Min),PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
		}
		if(JControlledCar.currentlevel==7){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel7Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel7Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel7Min),PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
		}
		if(JControlledCar.currentlevel==8){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel8Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel8Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel8Min),PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
		}
		if(JControlledCar.currentlevel==9){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel9Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel9Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel9Min),PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
		}
		if(JControlledCar.currentlevel==10){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel10Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel10Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel10Min),PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
		}
		if(JControlledCar.currentlevel==11){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel11Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel11Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel11Min),PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
		}
		// Level 12 is the last block. For any level outside 1 to 12, nothing is stored and both
		// labels keep their previous text.
		if(JControlledCar.currentlevel==12){
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel12Sec)){
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,newsmoothfollow.displaySeconds);
				print ("new minutes and seconds record");
			}
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel12Min)){
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text=string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
			bestTime.text=string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel12Min),PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
		}
	}

}
