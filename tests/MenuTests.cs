/*
 * Checks the menu-side scripts one at a time: Onbtnclick buttons chosen by their object's name,
 * the Loading screen's timed load, the wheel picker, the steering-side setting, the more-games
 * button and a spinner. Each test calls Scene.New and adds bare objects carrying the scripts. It
 * then runs frames through Host and asserts on loaded scene names, statics, PlayerPrefs and
 * transforms.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayButtonLoadsSteerSelectionAfterItsPunchAndAnUnknownNameDoesNothing()
	{
		Scene.New();
		GameObject play = Scene.Make<Onbtnclick>("playbtn").gameObject;
		// An Onbtnclick on an object whose name it does not know loads nothing when tapped.
		Scene.Make<Onbtnclick>("nosuchbtn");
		Host.Frame(0);
		Scene.Tap("nosuchbtn");
		Assert.Equal("", Application.loadedLevelName);

		// Host.Tap, without the run that Scene.Tap adds, shows the delay: nothing is loaded after
		// 0.1 seconds, and SteerSelection is loaded after 0.2.
		Host.Tap(play);
		Host.Frame(0.1f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(0.1f);
		Assert.Equal("SteerSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsThatLeaveALevelClearItsState()
	{
		Scene.New();
		Scene.Make<Onbtnclick>("nextlevelbtn");
		Host.Frame(0);
		// Sets the state a level leaves behind, so the tap can be seen clearing it.
		JControlledCar.started = true;
		Time.timeScale = 0;
		Scene.Tap("nextlevelbtn");
		Assert.False(JControlledCar.started);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("SteerSelection", Application.loadedLevelName);

		Scene.Make<Onbtnclick>("homebtn");
		Host.Frame(0);
		// The home button clears level_fail as it loads menu.
		JControlledCar.level_fail = true;
		Scene.Tap("homebtn");
		Assert.False(JControlledCar.level_fail);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingAddsADotEachHalfSecondAndLoadsAtTheThirdTick()
	{
		Scene.New();
		TextMesh text = Scene.Make<TextMesh>("loading");
		text.gameObject.AddComponent<Loading>().loadingTxt = text;
		Loading.levelName = "level3";
		// After two half-second frames the text shows two dots and is tilted to -6 degrees. The
		// load waits until the fourth frame.
		Host.Frame(0.5f);
		Host.Frame(0.5f);
		Assert.Equal("Loading..", text.text);
		Assert.Equal(-6, text.transform.eulerAngles.z);
		Host.Frame(0.5f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(0.5f);
		Assert.Equal("level3", Application.loadedLevelName);
	}

	[Fact]
	public void AWheelTapHighlightsAndWobblesThatWheel()
	{
		Scene.New();
		GameObject patch = new GameObject("patch");
		GameObject[] wheels = new GameObject[4];
		for (int i = 0; i < 4; i++) wheels[i] = new GameObject("steer" + (i + 1));
		// Each button, the four wheels and factnextbtn alike, gets its own Steerbtn sharing the
		// same patch and wheel references.
		foreach (GameObject button in new[] { wheels[0], wheels[1], wheels[2], wheels[3], new GameObject("factnextbtn") })
		{
			Steerbtn steer = button.AddComponent<Steerbtn>();
			steer.patch = patch;
			steer.steer1 = wheels[0];
			steer.steer2 = wheels[1];
			steer.steer3 = wheels[2];
			steer.steer4 = wheels[3];
		}
		Host.Frame(0);
		Assert.False(patch.activeSelf);

		GameObject steer3 = wheels[2];
		// Within 0.2 seconds of tapping the third wheel, SELECTEDSTEER is 3, the patch shows at a
		// set height and the wheel has tilted up. Two seconds later the wheel settles at -90
		// degrees.
		Host.Tap(steer3);
		Host.Run(0.2f);
		Assert.Equal(3, Steerbtn.SELECTEDSTEER);
		Assert.True(patch.activeSelf);
		Assert.Equal(-0.3727344f, patch.transform.position.y);
		Assert.True(steer3.transform.eulerAngles.z > 0);
		Host.Run(2);
		Assert.Equal(-90, steer3.transform.eulerAngles.z, 3);

		Host.Tap(GameObject.Find("factnextbtn"));
		Host.Frame(0);
		Assert.Equal("TruckSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TheSteeringButtonFlipsTheSavedSide()
	{
		Scene.New();
		Steersetting setting = Scene.Make<Steersetting>("settings");
		setting.rightsteer = new GameObject("rightsteer");
		setting.leftsteer = new GameObject("leftsteer");
		Scene.Make<Onbtnclick>("steeringbtn");
		Host.Frame(0);
		// With no side saved, the setting starts as Right and shows the left wheel, the other
		// option. Each tap swaps both the saved side and the shown wheel.
		Assert.Equal("Right", PlayerPrefs.GetString("SteerSelection"));
		Assert.False(setting.rightsteer.activeSelf);
		Assert.True(setting.leftsteer.activeSelf);

		Scene.Tap("steeringbtn");
		Assert.Equal("Left", PlayerPrefs.GetString("SteerSelection"));
		Assert.True(setting.rightsteer.activeSelf);
		Assert.False(setting.leftsteer.activeSelf);
		Scene.Tap("steeringbtn");
		Assert.Equal("Right", PlayerPrefs.GetString("SteerSelection"));
	}

	[Fact]
	public void MoreGamesOpensThePageAndItsCameraShowsAfterTheDelay()
	{
		Scene.New();
		PromiseAdsManager ads = Scene.Make<PromiseAdsManager>("ads");
		Scene.Make<Onbtnclick>("moregamesbtn");
		moregamesBtn button = Scene.Make<moregamesBtn>("moregames");
		button.MgamesCamer = new GameObject("camera");
		Host.Frame(0);
		Scene.Tap("moregamesbtn");
		Assert.True(ads.IsMoreGamesShowing);
		Assert.False(button.MgamesCamer.activeSelf);
		// Scene.Tap has already run 0.3 seconds, and the camera shows within a further 1.7.
		Host.Run(1.7f);
		Assert.True(button.MgamesCamer.activeSelf);
	}

	[Fact]
	public void TheSpinnerTurnsHalfADegreeEachFrame()
	{
		Scene.New();
		rotateMe spinner = Scene.Make<rotateMe>("spinner");
		// At half a degree a frame, 1.5 degrees means Run(0.3f) gave three frames.
		Host.Run(0.3f);
		Assert.Equal(1.5f, spinner.transform.eulerAngles.y);
	}
}
