/*
 * Checks the two level-complete screens, Levelcomplete and newGameWinScript, against the same
 * rules. The run time in JControlledCar.timeseconds decides the stars and the score, finishing a
 * level unlocks the next one without lowering the saved count, and a best time is saved only when
 * it is beaten. Each case builds a fresh scene with Scene.New and Scene.Make. It sets the static
 * run time and level before the first Host frame starts the screen's components, then drives
 * frames with Host.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests
{
	/// <summary>A level-complete screen opened after a run of the given seconds on a level.</summary>
	static Levelcomplete Complete(float seconds, int level)
	{
		// The statics are set before any frame runs, because Host.Frame calls Awake and Start on
		// new components before anything else.
		Scene.New();
		JControlledCar.timeseconds = seconds;
		JControlledCar.currentlevel = level;
		Levelcomplete screen = Scene.Make<Levelcomplete>("levelcomplete");
		screen.star1 = Scene.Image("star1", 0.3f, 0.5f).gameObject;
		screen.star2 = Scene.Image("star2", 0.4f, 0.5f).gameObject;
		screen.star3 = Scene.Image("star3", 0.5f, 0.5f).gameObject;
		screen.homebtn = new GameObject("homebtn");
		screen.nextlvlbtn = new GameObject("nextlevelbtn");
		screen.moregamesbtn = new GameObject("moregamesbtn");
		screen.yourTime = Scene.Make<TextMesh>("yourTime");
		screen.bestTime = Scene.Make<TextMesh>("bestTime");
		return screen;
	}

	static newGameWinScript Win(float seconds, int level)
	{
		Scene.New();
		JControlledCar.timeseconds = seconds;
		JControlledCar.currentlevel = level;
		newGameWinScript screen = Scene.Make<newGameWinScript>("win");
		screen.yourTime = Scene.Make<TextMesh>("yourTime");
		screen.bestTime = Scene.Make<TextMesh>("bestTime");
		return screen;
	}

	/// <summary>
	/// A star is rated by the alpha of its GUITexture colour: the asserts below read 1 as lit and 0
	/// as unlit.
	/// </summary>
	static float Alpha(GameObject star)
	{
		return star.guiTexture.color.a;
	}

	[Fact]
	public void AFastRunEarnsThreeStarsScoreTheNextLevelAndABestTime()
	{
		Levelcomplete screen = Complete(100, 3);
		PlayerPrefs.SetInt(gameEnum.Score, 1000);
		Scene.Make<PromiseAdsManager>("ads");
		// The ad is logged in the first frame.
		string log = Scene.Log(() => Host.Frame(0.1f));
		Assert.Contains("ShowAd LEVEL_COMPLETE", log);
		// After that frame the home button stands at x -15, and after two more seconds it is at 0,
		// so it slides into place.
		Assert.Equal(-15, screen.homebtn.transform.localPosition.x);
		Host.Run(2);
		Assert.Equal(0, screen.homebtn.transform.localPosition.x);
		Assert.Equal(new[] { 1f, 1f, 1f }, new[] { Alpha(screen.star1), Alpha(screen.star2), Alpha(screen.star3) });
		// The 1000 saved before plus this three-star run's 5000 gives 6000, and finishing level 3
		// unlocks level 4.
		Assert.Equal(6000, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("01:40", screen.yourTime.text);
		Assert.Equal("01:40", screen.bestTime.text);

		screen.nextlvl();
		Assert.Equal("Level4", Loading.levelName);
		Assert.Equal("truck3", selectedBikeData.selectedbike);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void TheFlatScreenRatesSavesAndSizesItsText()
	{
		newGameWinScript screen = Win(200, 2);
		Host.Frame(0.1f);
		Assert.Equal(3000, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("03:20", screen.yourTime.text);
		Assert.Equal("03:20", screen.bestTime.text);
		// The text size follows the screen width: 1280 / 36 is 35 with integer division.
		Assert.Equal(1280 / 36, screen.yourTime.fontSize);
	}

	[Fact]
	public void TheTwoStarBandStartsAt150AndSlowerRunsEarnOneStar()
	{
		// A run of exactly 150 s already drops to two stars (3000), and a run of 300 s drops to
		// one star (1000), while 100 s in the first case earned three.
		Levelcomplete screen = Complete(150, 1);
		Host.Run(2);
		Assert.Equal(3000, Levelcomplete.levelscore);
		Assert.Equal(new[] { 1f, 1f, 0f }, new[] { Alpha(screen.star1), Alpha(screen.star2), Alpha(screen.star3) });
		screen = Complete(300, 1);
		Host.Run(2);
		Assert.Equal(1000, Levelcomplete.levelscore);
		Assert.Equal(new[] { 1f, 0f, 0f }, new[] { Alpha(screen.star1), Alpha(screen.star2), Alpha(screen.star3) });

		Win(150, 1);
		Host.Frame(0.1f);
		Assert.Equal(3000, newGameWinScript.levelscore);
		Win(300, 1);
		Host.Frame(0.1f);
		Assert.Equal(1000, newGameWinScript.levelscore);
	}

	/// <summary>The best time that a screen shows after a run, with 01:40 saved before it.</summary>
	static string BestAfter(float seconds, bool flatScreen)
	{
		// The screen is built before the saved 01:40 is written, so the saved pair is first read
		// in the frame below.
		TextMesh best = flatScreen ? Win(seconds, 5).bestTime : Complete(seconds, 5).bestTime;
		PlayerPrefs.SetInt(gameEnum.bestLevel5Min, 1);
		PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, 40);
		Host.Frame(0.1f);
		return best.text;
	}

	[Fact]
	public void AFasterRunReplacesTheBestTimeAndASlowerOneLeavesIt()
	{
		foreach (bool flatScreen in new[] { false, true })
		{
			// Runs of 30 s and 95 s beat 100 s and replace it, but runs of 105 s and 200 s do not,
			// so 01:40 stays; each call starts a fresh scene.
			Assert.Equal("00:30", BestAfter(30, flatScreen));
			Assert.Equal("01:35", BestAfter(95, flatScreen));
			Assert.Equal("01:40", BestAfter(105, flatScreen));
			Assert.Equal("01:40", BestAfter(200, flatScreen));
		}
	}

	[Fact]
	public void TheUnlockedLevelCountIsNeverLowered()
	{
		Complete(100, 3);
		// The saved 7 is above the 4 that finishing level 3 would give, so it must stay 7.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 7);
		Host.Frame(0.1f);
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Win(100, 3);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 7);
		Host.Frame(0.1f);
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
