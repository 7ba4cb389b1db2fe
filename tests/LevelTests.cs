/*
 * Drives the level map, the pedals, the steering wheel and a level scene through simulated frames,
 * touches, mouse presses and key holds. It checks the game's statics, PlayerPrefs, loaded scene
 * name, time scale and volume. Each scene helper calls Scene.New first, because the game keeps its
 * state in statics. Level() also loads level1 and sets currentlevel before adding objects. Map and
 * Level end by running frames, so the first checks see each scene after its opening frames.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>The level map: every image that world1 looks up, each at its own place.</summary>
	static void Map(int levelsUnlocked)
	{
		Scene.New();
		// Sets the unlock count before world1 exists, so the map reads it when it starts. With 2,
		// level1 and level2 are open and level3 onward is locked, as the first test checks.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, levelsUnlocked);
		for (int i = 1; i <= 12; i++)
		{
			// Level icons sit along y 0.5 at x 0.05 to 0.6, with their locks below at 0.3, so each
			// one has its own screen spot for clicks.
			Scene.Image("level" + i, 0.05f * i, 0.5f);
			Scene.Image("lock" + i, 0.05f * i, 0.3f);
		}
		// The other images are found by name and share one corner spot; of these, only mgames is
		// clicked, in the second test.
		foreach (string name in new[] { "board", "lvltext", "mgames", "BG", "completetext", "title", "facebook", "innerbox", "leveltext", "lBorad", "google", "Achievements" })
			Scene.Image(name, 0, 0.95f);
		Scene.Image("home", 0.9f, 0.9f);
		Scene.Image("Leftarrow", 0.5f, 0.9f);
		Scene.Image("Rightarrow", 0.6f, 0.9f);
		Scene.Make<world1>("map");
		Host.Frame(0.1f);
		Host.Run(4);
	}

	static GUITexture Find(string name)
	{
		return GameObject.Find(name).guiTexture;
	}

	[Fact]
	public void TheLevelMapOpensUnlockedLevelsAndPages()
	{
		Map(2);
		GUITexture level1 = Find("level1"), level4 = Find("level4");
		Assert.NotNull(Find("level2").texture);
		Assert.Null(Find("level3").texture);
		// After start-up the home image's inset is 1280 / 12, which integer division makes 106, in
		// place of the 10-pixel width Scene.Image gave it.
		Assert.Equal(1280 / 12, Find("home").pixelInset.width);

		// Level3 is locked, so clicking it loads nothing.
		Scene.Click(Find("level3"));
		Assert.Equal("", Application.loadedLevelName);
		// The right arrow pages on: level1 hides and level4 shows. A click where the hidden level1
		// sits then does nothing.
		Scene.Click(Find("Rightarrow"));
		Assert.False(level1.gameObject.activeSelf);
		Assert.True(level4.gameObject.activeSelf);
		Scene.Click(level1);
		Assert.Equal("", Application.loadedLevelName);
		Scene.Click(Find("Leftarrow"));
		Assert.True(level1.gameObject.activeSelf);
		Assert.False(level4.gameObject.activeSelf);
		// Onbtnclick buttons named rightarrow and leftarrow page the map the same way the arrow
		// images do. The extra frame lets them start before they are tapped.
		Scene.Make<Onbtnclick>("rightarrow");
		Scene.Make<Onbtnclick>("leftarrow");
		Host.Frame(0.1f);
		Scene.Tap("rightarrow");
		Assert.False(level1.gameObject.activeSelf);
		Scene.Tap("leftarrow");
		Assert.True(level1.gameObject.activeSelf);

		// An open level records its number in JControlledCar.currentlevel and goes through the
		// Loading scene, with its own name left in Loading.levelName.
		Scene.Click(Find("level2"));
		Assert.Equal(2, JControlledCar.currentlevel);
		Assert.Equal("level2", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void TheMapsHomeAndVehicleButtonsLeaveIt()
	{
		Map(1);
		Scene.Click(Find("home"));
		Assert.Equal("Menu", Application.loadedLevelName);
		// Leaving loads a new scene, so the map is rebuilt before the second button is tried.
		Map(1);
		// mgames reaches truck selection through Loading rather than directly.
		Scene.Click(Find("mgames"));
		Assert.Equal("TruckSelection", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	/// <summary>The pedals and gear button at the foot of the screen.</summary>
	static multitouch1 Pedals()
	{
		multitouch1 pedals = Scene.Make<multitouch1>("controls");
		pedals.GDrivee = Scene.Image("drive", 0.9f, 0.05f);
		pedals.Gbrake = Scene.Image("brake", 0.8f, 0.05f);
		pedals.Ggear = Scene.Image("gear", 0.7f, 0.05f);
		return pedals;
	}

	[Fact]
	public void ThePedalsKeysAndGearSetTheDrivingFlags()
	{
		Scene.New();
		multitouch1 pedals = Pedals();
		PromiseAdsManager ads = Scene.Make<PromiseAdsManager>("ads");
		Host.Frame(0.1f);
		// After one frame the drive pedal's inset grows from 10 to 106 square, the same 1280 / 12
		// size as the map's home image.
		Assert.Equal(new Rect(0, 0, 106, 106), pedals.GDrivee.pixelInset);

		// Two touches at once set both accelG and gearG. Lifting all touches clears accelG, but
		// gearG stays set.
		Host.Touch(Scene.Middle(pedals.GDrivee), Scene.Middle(pedals.Ggear));
		Host.Frame(0.1f);
		Assert.True(multitouch1.accelG && multitouch1.gearG);
		Host.Touch();
		Host.Frame(0.1f);
		Assert.False(multitouch1.accelG);
		Assert.True(multitouch1.gearG);
		// A second touch on the gear, together with a mouse press there, clears gearG. The release
		// that follows leaves it clear.
		Vector2 gear = Scene.Middle(pedals.Ggear);
		Host.Touch(gear);
		Host.Press(gear.x, gear.y);
		Host.Frame(0.1f);
		Assert.False(multitouch1.gearG);
		Host.Release();
		Host.Frame(0.1f);
		Assert.False(multitouch1.gearG);
		Host.Touch();

		Vector2 brake = Scene.Middle(pedals.Gbrake);
		Host.Press(brake.x, brake.y);
		Host.Frame(0.1f);
		Assert.True(multitouch1.deAccelG);
		// While the more-games page shows, the brake flag drops even though the mouse is still
		// held on the brake.
		ads.IsMoreGamesShowing = true;
		Host.Frame(0.1f);
		Assert.False(multitouch1.deAccelG);
		Host.Release();

		// The up arrow key sets accelG with no touch at all.
		Host.Hold(KeyCode.UpArrow, true);
		Host.Frame(0.1f);
		Assert.True(multitouch1.accelG);
	}

	[Fact]
	public void DraggingTheWheelTurnsItByThePointersTurn()
	{
		Scene.New();
		// angle is static, so it is reset before the drags.
		steering.angle = 0;
		Scene.Make<steering>("wheel").transform.localPosition = new Vector3(200, 300, 0);
		Host.Frame(0.1f);
		// A press 300 pixels right of the wheel, at (500, 420), dragged to (200, 370), leaves the
		// angle at 0.
		Host.Press(500, 420);
		Host.Frame(0.1f);
		Host.Drag(200, 370);
		Host.Frame(0.1f);
		Assert.Equal(0, steering.angle);
		Host.Release();
		Host.Frame(0.1f);

		// The same drag started from (250, 420), 50 pixels right of the wheel, turns it to 90.1
		// degrees. After release the angle reads 0.1.
		Host.Press(250, 420);
		Host.Frame(0.1f);
		Host.Drag(200, 370);
		Host.Frame(0.1f);
		Assert.Equal(90.1f, steering.angle, 3);
		Host.Release();
		Host.Frame(0.1f);
		Assert.Equal(0.1f, steering.angle);
	}

	/// <summary>
	/// A level scene: the pedals, the truck with its try-again overlay and level-complete screen,
	/// the following camera, the try-again page and its retry button, and the ads service.
	/// </summary>
	static JControlledCar Level()
	{
		Scene.New();
		// Loading level1 first makes it the loaded scene name that the retry tests later expect to
		// see reloaded.
		Application.LoadLevel("level1");
		Host.Frame(0);
		JControlledCar.currentlevel = 1;
		Pedals();
		Scene.Make<PromiseAdsManager>("ads");
		JControlledCar car = Scene.Make<JControlledCar>("truck");
		// The crash check reads only tryAgainBg's active flag, so a bare object serves.
		car.tryAgainBg = new GameObject("tryagain");
		Levelcomplete complete = Scene.Make<Levelcomplete>("levelcomplete");
		// The level-complete screen starts hidden, and its three buttons share one object because
		// no test clicks them.
		complete.gameObject.SetActive(false);
		complete.star1 = Scene.Image("star1", 0.3f, 0.6f).gameObject;
		complete.star2 = Scene.Image("star2", 0.4f, 0.6f).gameObject;
		complete.star3 = Scene.Image("star3", 0.5f, 0.6f).gameObject;
		complete.homebtn = complete.nextlvlbtn = complete.moregamesbtn = new GameObject("buttons");
		complete.yourTime = Scene.Make<TextMesh>("yourTime");
		complete.bestTime = Scene.Make<TextMesh>("bestTime");
		car.levelCompleteBg = complete.gameObject;
		Scene.Make<newsmoothfollow>("camera");
		Scene.Image("newTryagainBtn", 0.1f, 0.3f, 100, 50);
		Scene.Image("newTryagainHomeBtn", 0.3f, 0.3f, 100, 50);
		Scene.Image("newTryagainMGamesBtn", 0.5f, 0.3f, 100, 50);
		Scene.Image("newTryagainblurBoard", 0, 0);
		Scene.Image("newTryagainAgainBoard", 0.3f, 0.7f, 100, 50);
		Scene.Make<newTryagainPage>("tryagainpage");
		Host.Frame(0.5f);
		return car;
	}

	[Fact]
	public void ARunStartsWithTheAcceleratorAndEndsAtTheFinishOrInACrash()
	{
		JControlledCar car = Level();
		// Two seconds with no input leave the clock at 0, because the run starts only with the
		// accelerator.
		Host.Run(2, 0.5f);
		Assert.Equal(0, JControlledCar.timeseconds);
		Host.Hold(KeyCode.UpArrow, true);
		Host.Frame(0.5f);
		Host.Hold(KeyCode.UpArrow, false);
		// Half a second of throttle plus 89.5 seconds of coasting make 90 seconds. The finish
		// trigger then shows this as 01:30, and that time gives a fully opaque third star.
		Host.Run(89.5f, 0.5f);
		car.gameObject.SendMessage("OnTriggerEnter");
		Host.Run(2, 0.5f);
		Levelcomplete complete = car.levelCompleteBg.GetComponent<Levelcomplete>();
		Assert.Equal("01:30", complete.yourTime.text);
		Assert.Equal(1, complete.star3.guiTexture.color.a);

		car = Level();
		Host.Hold(KeyCode.UpArrow, true);
		Host.Run(10, 0.5f);
		// The crash comes after ten seconds of driving. The clock stays at 10 through ten more
		// seconds, time pauses, audio mutes and the try-again overlay shows.
		car.gameObject.SendMessage("OnCollisionEnter");
		Host.Run(10, 0.5f);
		Assert.Equal(10, JControlledCar.timeseconds);
		Assert.True(JControlledCar.level_fail);
		Assert.True(car.tryAgainBg.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void TheTryAgainPageAnswersOnlyWhileItShows()
	{
		JControlledCar car = Level();
		// Before a crash the try-again button does nothing. Assert.True(car) uses Unity's bool
		// conversion, which turns false once the object is destroyed.
		Scene.Click(Find("newTryagainBtn"));
		Assert.True(car);
		car.gameObject.SendMessage("OnCollisionEnter");
		// The try-again button is ignored while the more-games page is up. Once that page closes,
		// a click reloads level1: the truck is destroyed, time runs again and the level flags
		// clear.
		Scene.Click(Find("newTryagainMGamesBtn"));
		Assert.True(PromiseAdsManager.Instance.IsMoreGamesShowing);
		Scene.Click(Find("newTryagainBtn"));
		Assert.True(car);
		PromiseAdsManager.Instance.IsMoreGamesShowing = false;
		// With mute1 set, the retry leaves the volume at 0.
		mute.mute1 = true;
		Scene.Click(Find("newTryagainBtn"));
		Assert.False(car);
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(JControlledCar.isTryagainShowing || JControlledCar.level_fail);

		car = Level();
		car.gameObject.SendMessage("OnCollisionEnter");
		// Level() calls Scene.New, which clears mute1, so going home brings the volume back to 1.
		Scene.Click(Find("newTryagainHomeBtn"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void TheRetryButtonRetriesWhileTheGameIsPaused()
	{
		JControlledCar car = Level();
		Scene.Make<Onbtnclick>("retrybtn");
		Host.Frame(0.1f);
		car.gameObject.SendMessage("OnCollisionEnter");
		Host.Frame(0.1f);
		// The Onbtnclick retry works even though the crash set timeScale to 0, and it brings back
		// time and volume.
		Scene.Tap("retrybtn");
		Assert.False(car);
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
	}
}
