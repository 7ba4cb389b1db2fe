/*
 * Checks truck selection: browsing with arrow buttons, picking a truck by tapping its collider,
 * locks lifted by levels, sharing or store purchases, and the one-time shortcut after the
 * next-level button. Picker builds a camera, five colliders and the picker's truck and lock
 * objects. TapTruck turns a truck's number into a screen press over it. Purchases go through
 * GoogleIAB, where they fail until testPaysNextPurchase is called before one.
 */
using UnityEngine;
using Xunit;

public class TruckTests
{
	/// <summary>
	/// Collider names in left-to-right order, with truck n at index n - 1.
	/// </summary>
	static readonly string[] colliders = { "truck1", "truck2Collider", "truck3Col", "truck4", "truck5" };

	/// <summary>The truck picker: five truck colliders in a row before an orthographic camera.</summary>
	static selectedBikeData Picker()
	{
		Scene.Make<Camera>("Main Camera").transform.position = new Vector3(0, 0, -10);
		// Colliders stand 3 units apart, at x -6, -3, 0, 3 and 6, ten units in front of the
		// camera.
		for (int i = 0; i < 5; i++) Scene.Make<BoxCollider>(colliders[i]).transform.position = new Vector3(-6 + 3 * i, 0, 0);
		selectedBikeData picker = Scene.Make<selectedBikeData>("picker");
		picker.newtruck1 = new GameObject("newtruck1");
		picker.newtruck2 = new GameObject("newtruck2");
		picker.newtruck3 = new GameObject("newtruck3");
		picker.newtruck4 = new GameObject("newtruck4");
		picker.newtruck5 = new GameObject("newtruck5");
		picker.lockTex2 = new GameObject("lock2");
		picker.lockTex3 = new GameObject("lock3");
		picker.lockTex4 = new GameObject("lock4");
		picker.lockTex5 = new GameObject("lock5");
		Host.Frame(0);
		return picker;
	}

	/// <summary>A tap on the screen where truck n stands.</summary>
	static void TapTruck(int n)
	{
		// Maps world x to screen x by taking the view as 10 units tall and 1280/720 of that wide
		// on a 1280 by 720 screen, with y 360 at mid-height. For truck 1, x = -6 gives (-6 / 17.78
		// + 0.5) * 1280 = 208.
		float x = -6 + 3 * (n - 1);
		Host.Press((x / (10 * 1280f / 720) + 0.5f) * 1280, 360);
		Host.Frame(0.1f);
		Host.Release();
		Host.Frame(0.1f);
	}

	[Fact]
	public void TheArrowsBrowseFiveTrucksAndRaiseTheShownOne()
	{
		Scene.New();
		// clickCount is static, so it is reset before counting.
		SelectCar.clickCount = 0;
		Scene.Make<Onbtnclick>("leftarrow_ts");
		Scene.Make<Onbtnclick>("rightarrow_ts");
		Scene.Make<SelectCar>("select");
		selectedBikeData picker = Picker();
		// After three seconds the shown truck, newtruck1, is raised to y 18.1, while the others
		// wait at -15.
		Host.Run(3);
		Assert.Equal(18.1f, picker.newtruck1.transform.position.y, 3);
		Assert.Equal(-15, picker.newtruck2.transform.position.y, 3);

		// Left at index 0 stays at 0, and six rights stop at 4, the last of five trucks. newtruck5
		// then rises and newtruck1 drops back.
		Scene.Tap("leftarrow_ts");
		Assert.Equal(0, SelectCar.clickCount);
		for (int i = 0; i < 6; i++) Scene.Tap("rightarrow_ts");
		Assert.Equal(4, SelectCar.clickCount);
		Host.Run(2.5f);
		Assert.Equal(18.1f, picker.newtruck5.transform.position.y, 3);
		Assert.Equal(-15, picker.newtruck1.transform.position.y, 3);
	}

	[Fact]
	public void AnUnlockedTruckIsPickedAndALockedOneIsNot()
	{
		Scene.New();
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
		GameObject store = new GameObject("store");
		store.SetActive(false);
		// unlockTrucks is called directly on an inactive Store, so none of its own start-up runs.
		// With four levels unlocked it moves locks 2 and 3 off to x -15.1 and leaves lock 4 at 0.
		store.AddComponent<Store>().unlockTrucks();
		selectedBikeData picker = Picker();
		Host.Run(2);
		Assert.Equal(-15.1f, picker.lockTex2.transform.position.x, 3);
		Assert.Equal(-15.1f, picker.lockTex3.transform.position.x, 3);
		Assert.Equal(0, picker.lockTex4.transform.position.x);

		// Truck 4 is still locked, so tapping it loads nothing. Truck 2 is picked, and the game
		// moves through Loading toward SelectLevel.
		TapTruck(4);
		Assert.Equal("", Application.loadedLevelName);
		TapTruck(2);
		Assert.Equal("truck2", selectedBikeData.selectedbike);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("SelectLevel", Loading.levelName);
		// A fresh picker shows that truck 3 can be picked too.
		Picker();
		TapTruck(3);
		Assert.Equal("truck3", selectedBikeData.selectedbike);
	}

	[Fact]
	public void AfterTheNextLevelButtonOnePickGoesStraightToTheLevel()
	{
		Scene.New();
		JControlledCar.currentlevel = 2;
		// nextlvl, run on an inactive object, targets Level3 from currentlevel 2 and resets the
		// truck to truck1.
		Levelcomplete.nextlevel = 2;
		GameObject complete = new GameObject("complete");
		complete.SetActive(false);
		complete.AddComponent<Levelcomplete>().nextlvl();
		Assert.Equal("Level3", Loading.levelName);
		Assert.Equal("truck1", selectedBikeData.selectedbike);
		Host.Frame(0);

		Picker();
		// The first pick after it loads LEVEL3 directly. The next pick takes the usual way through
		// Loading to SelectLevel.
		TapTruck(1);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Picker();
		TapTruck(1);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("SelectLevel", Loading.levelName);
	}

	[Fact]
	public void SharingUnlocksTruckTwoAtOnce()
	{
		Scene.New();
		Scene.Make<Onbtnclick>("Sharebtn");
		Picker();
		// The share tap is logged and saves Truck2UnLocked as the string true, which lets truck 2
		// be picked with no levels unlocked.
		string log = Scene.Log(() => Scene.Tap("Sharebtn"));
		Assert.Contains("Share", log);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		TapTruck(2);
		Assert.Equal("truck2", selectedBikeData.selectedbike);
	}

	[Fact]
	public void StorePurchasesChangeNothingUnpaidAndUnlockWhenPaid()
	{
		Scene.New();
		PromiseAdsManager ads = Scene.Make<PromiseAdsManager>("ads");
		Scene.Make<IntegerInApps>("inapps").allSkus = new[] { "noads", "trucks", "everything" };
		Store store = Scene.Make<Store>("store");
		store.backbtn = new GameObject("backstore");
		store.moregamesbtn = new GameObject("moregamesbtn");
		store.noads = Scene.Make<Onbtnclick>("noadsbtn").gameObject;
		store.unlock1 = Scene.Make<Onbtnclick>("unlockall").gameObject;
		store.unlock2 = Scene.Make<Onbtnclick>("unlockall2").gameObject;
		Host.Frame(0);
		// unlock2 starts 10 units left and slides to 0 within 2.1 seconds.
		Assert.Equal(-10, store.unlock2.transform.localPosition.x);
		Host.Run(2.1f);
		Assert.Equal(0, store.unlock2.transform.localPosition.x);

		// Unpaid, all three purchases log a failure and set no unlock keys.
		string log = Scene.Log(() => { Scene.Tap("noadsbtn"); Scene.Tap("unlockall"); Scene.Tap("unlockall2"); });
		Assert.Contains("purchase of noads did not go through", log);
		Assert.Contains("purchase of trucks did not go through", log);
		Assert.Contains("purchase of everything did not go through", log);
		Assert.False(PlayerPrefs.HasKey(gameEnum.Truck2UnLocked) || PlayerPrefs.HasKey(gameEnum.LevelsUnlocked));

		// A paid unlockall purchase unlocks up to truck 5 but no levels. The paid unlockall2 sets
		// 15 levels, yet ads still show. Only the paid no-ads purchase makes ShowAd silent.
		GoogleIAB.testPaysNextPurchase();
		Scene.Tap("unlockall");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck5UnLocked));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		GoogleIAB.testPaysNextPurchase();
		Scene.Tap("unlockall2");
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Contains("ShowAd", Scene.Log(() => ads.ShowAd(GameState.LEVEL_COMPLETE)));
		GoogleIAB.testPaysNextPurchase();
		Scene.Tap("noadsbtn");
		Assert.Equal("", Scene.Log(() => ads.ShowAd(GameState.LEVEL_COMPLETE)));
	}
}
