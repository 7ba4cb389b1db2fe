/*
 * Runs once when the level-complete screen starts. It seeds default best times for levels 1 to 12
 * in PlayerPrefs and rates the finish time from JControlledCar into a star flag and a score. It
 * then adds that score to the saved total, raises the unlocked-level count, and stores and shows
 * the current and best times. Start drives the whole sequence, and its order matters: defaults
 * come before storeBestTime compares against them, and showRating must set levelscore before the
 * total is updated. Level and time values come from static fields on JControlledCar and
 * newsmoothfollow, and several results are left in public static fields of this class.
 */
using UnityEngine;
using System;

public class newGameWinScript : MonoBehaviour {
	
	public GameObject homebtn,moreghamesbtn;
	public static bool inviteOneTime;
	/// <summary>
	/// Set to true every time this screen starts; nothing in this class clears it.
	/// </summary>
	public static bool levelcomplete;
	/// <summary>
	/// Copied from JControlledCar.currentlevel in Start, so it holds 0 only until a level-complete
	/// screen has started once.
	/// </summary>
	public static int nextlevel=0;
	/// <summary>
	/// The level after the one just finished, e.g. finishing level 3 gives 4; it is written to
	/// LevelsUnlocked only when larger than the saved count.
	/// </summary>
	public static int unlocklevel;
	
	/// <summary>
	/// Star flags set by showRating; Start runs once per instance and showRating picks one branch,
	/// so exactly one of the three becomes true.
	/// </summary>
	bool draw2Stars,draw3Stars,draw1Stars;
	/// <summary>
	/// Points for this finish chosen by showRating (5000, 3000 or 1000) and added to the saved
	/// Score total in Start.
	/// </summary>
	public static int levelscore;
	/// <summary>
	/// Text meshes that storeBestTime fills with mm:ss strings; their font size is scaled from the
	/// screen width in Start.
	/// </summary>
	public TextMesh yourTime;
	public TextMesh bestTime;
	
	/// <summary>
	/// Absolute value of JControlledCar.timeseconds, so a negative timer reading rates the same as
	/// its positive counterpart.
	/// </summary>
	private float _totalSecs;
	private string text;
	public static bool cameFromLevelCompeter;
	void Start()
	{
		// Each level's best minutes is seeded with 100 only when no value is saved yet, so
		// existing records are kept; the large default lets a first real finish win in
		// storeBestTime, e.g. a 02:40 run has 2 minutes, below 100.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel2Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel3Min,100);
		}
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel4Min,100);
		}
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel5Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel5Min, 100);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel6Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel6Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel7Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel7Min, 100);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel8Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel8Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel9Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel9Min, 100);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel10Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel10Min, 100);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel11Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel11Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel12Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel12Min, 100);
        }

        // Best seconds are seeded with 600 under the same only-if-missing rule, so every per-level
        // key that storeBestTime reads exists before it runs.
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, 600);
        }

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, 600);
        }


        // Integer division ties the font to screen width, e.g. a 1280-pixel-wide screen gives 1280
        // / 36 = 35 after truncation.
        yourTime.fontSize = Screen.width / 36;
        bestTime.fontSize = Screen.width / 36;
      

		inviteOneTime=false;
		levelcomplete=true;
		nextlevel=JControlledCar.currentlevel;
		unlocklevel=nextlevel;
		// Finishing level N unlocks N + 1.
		unlocklevel++;
		
		// Must run before the Score update below, since it assigns levelscore; without it the
		// static field would still hold the previous finish's points.
		showRating();
		
		// A missing Score key reads as 0, so the first finish stores just levelscore.
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore);

        // Only ever raises the unlocked count, so replaying an earlier level keeps later progress;
        // a missing key reads as 0, so the first finish always saves.
        if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
		}
        // Runs last, after the seeding above, so every per-level key it compares against already
        // holds a value.
        storeBestTime();
		
	  
	}

    /// <summary>
    /// Requests an ad for the level-complete state from the PromiseAdsManager singleton.
    /// </summary>
    private void ShakeComplete()
    {
        PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
    }
	/// <summary>
	/// Maps total seconds to a tier: under 150 gives three stars and 5000 points, 150 up to but not
	/// including 250 gives two stars and 3000, and anything else gives one star and 1000; e.g. 180
	/// seconds falls in the middle tier.
	/// </summary>
	void showRating()
	{
		_totalSecs=Math.Abs(JControlledCar.timeseconds);
		if(_totalSecs<150)
		{
			draw3Stars=true;
			levelscore=5000;
		}
		else if(_totalSecs>=150 && _totalSecs<250)
		{
			draw2Stars=true;
			levelscore=3000;
		}
		else
		{
			print("GREAT.....SHOW 5 STARS");
			// The fallback tier covers every time of 250 seconds or more.
			levelscore=1000;
			draw1Stars=true;
		}
	}
	
	/// <summary>
	/// Picks the PlayerPrefs key pair for JControlledCar.currentlevel and saves the run from
	/// newsmoothfollow when it beats or ties the stored best, then writes both times to the text
	/// meshes. A level outside 1 to 12 matches no branch, so nothing is saved and the texts stay as
	/// they were. All twelve branches repeat the same steps with their own keys, so a change to one
	/// must be made to every branch.
	/// </summary>
	void storeBestTime()
	{
		if (JControlledCar.currentlevel == 1)
		{
			// Same minute count: the record changes only if seconds are equal or fewer, e.g.
			// stored 01:30 and run 01:25 saves 01:25; an exact tie rewrites the same values.
			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel1Sec)))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			// Fewer minutes wins whatever the seconds, e.g. stored 02:05 and run 01:59 saves
			// 01:59; if the block above just saved, stored minutes now equal the run's, so this
			// test is false and nothing is written twice.
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel1Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
			
			}

			// {0:00} pads each part to two digits, so 5 minutes 7 seconds shows as 05:07.
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			// The best time is read back after any save, so a new record shows the same value in
			// both meshes.
			bestTime.text =  string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel1Min), PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
		}
		else if(JControlledCar.currentlevel == 2)
		{
			
			// Level 2 uses the same tie-or-fewer-seconds test as level 1, against its own keys.
			if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel2Sec)))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");

			}
			
			// Fewer minutes overwrites both level 2 keys, as for level 1.
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel2Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel2Min), PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
		}
		else if(JControlledCar.currentlevel == 3)
		{
			
			// Level 3 follows the same two tests against its own keys.
			if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel3Sec)))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");

			}
			
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel3Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel3Min), PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
		}
		else if(JControlledCar.currentlevel == 4)
		{
			
			// Level 4 follows the same two tests against its own keys.
			if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel4Sec)))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel4Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel4Min), PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
		}
        else if (JControlledCar.currentlevel == 5)
        {

            // Level 5 follows the same two tests against its own keys.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel5Sec)))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }

            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel5Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel5Min), PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
        }
		else if(JControlledCar.currentlevel == 6)
		{
			
			// Level 6 follows the same two tests against its own keys.
			if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel6Sec)))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel6Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel6Min), PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
		}
		else if(JControlledCar.currentlevel == 7)
		{
			
			// Level 7 follows the same two tests against its own keys.
			if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel7Sec)))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel7Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel7Min), PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
		}
        else if (JControlledCar.currentlevel == 8)
        {

            // Level 8 follows the same two tests against its own keys.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel8Sec)))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }

            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel8Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel8Min), PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
        }
        else if (JControlledCar.currentlevel == 9)
        {

            // Level 9 follows the same two tests against its own keys.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel9Sec)))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }

            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel9Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel9Min), PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
        }
        else if (JControlledCar.currentlevel == 10)
        {

            // Level 10 follows the same two tests against its own keys.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel10Sec)))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }

            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel10Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel10Min), PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
        }
        else if (JControlledCar.currentlevel == 11)
        {

            // Level 11 follows the same two tests against its own keys.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel11Sec)))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }

            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel11Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel11Min), PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
        }
        else if (JControlledCar.currentlevel == 12)
        {

            // Level 12 is the last handled level; higher level numbers match no branch.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && (newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel12Sec)))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }

            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel12Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            // The best time is shown from the saved keys, so a slower run still displays the
            // earlier record here.
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel12Min), PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
        }
	}
}
