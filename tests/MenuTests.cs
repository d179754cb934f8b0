/*
 * Exercises the menu scenes by tapping their buttons through the Scenes helpers, then reads the
 * printed ad, link, quit and load lines along with the saved prefs. Purchases and level unlocking
 * are read back from PlayerPrefs, and mainmenu.ispaid switches both to their paid behaviour.
 */
using GssAdSdk;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the vehicle selection and the level selection.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuSetsUpAdsOpensThePromptAndPlays ()
	{
		Load (0);
		mainmenu menu = OnCamera<mainmenu> ();
		Assert.Equal (1, Count ("[ads] initBanner banner"));
		Assert.True (TenlogixAds.tenlogixAdsSdk_initialized);
		Assert.Equal (1, Count ("[ads] showBanner"));
		// Each button is pointed at and a frame is run before the tap; pointing alone must not
		// open the exit dialog.
		Scenes.Point (menu.icon2);
		Engine.Frame ();
		Scenes.Tap (menu.icon2);
		Assert.Equal (1, Count ("[url] \n"));
		Scenes.Point (menu.exit);
		Engine.Frame ();
		Assert.False (menu.dialogexit.activeSelf);
		Scenes.Tap (menu.exit);
		Assert.True (menu.dialogexit.activeSelf);
		Assert.False (menu.play.activeSelf);
		Scenes.Point (menu.no);
		Engine.Frame ();
		Assert.True (menu.dialogexit.activeSelf);
		Scenes.Tap (menu.no);
		Assert.False (menu.dialogexit.activeSelf);
		Assert.True (menu.play.activeSelf);
		Scenes.Tap (menu.moreapps);
		Scenes.Tap (menu.fb);
		Assert.Equal (1, Count ("[url] https://play.google.com/store/apps/developer?id=ExampleStudio"));
		Assert.Equal (1, Count ("[url] market://details?id=com.example.flying.car.offroad.monster"));
		// Puts the pointer back where each test starts before Escape reopens the exit dialog.
		Input.mousePosition = new Vector3 (50, 50, 0);
		Input.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.True (menu.dialogexit.activeSelf);
		// Pointing at yes does not quit; only the tap does.
		Scenes.Point (menu.yes);
		Engine.Frame ();
		Assert.Equal (0, Count ("[quit]"));
		Scenes.Tap (menu.yes);
		Assert.Equal (1, Count ("[quit]"));
		Scenes.Tap (menu.no);
		Scenes.Tap (menu.play);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void TheAdSdkIsConfiguredOnce ()
	{
		// The second load must not configure or initialize the SDK again. This holds only because
		// GameTest clears the initialized flag before each test.
		Load (0);
		Load (0);
		Assert.Equal (1, Count ("[ads] setConfig"));
		Assert.Equal (1, Count ("[ads] init without data"));
	}

	[Fact]
	public void PlayButtonLoadsVehicleSelection ()
	{
		Make<MainButtons> ().GetComponent<MainButtons> ().Btn_Play ();
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void VehicleSelectionBrowsesBuysAndGoesOn ()
	{
		// With 1000 cash, buying the $300 vehicle leaves the 700 shown on the sign.
		PlayerPrefs.SetInt ("Cash", 1000);
		Load (1);
		horseSelection s = OnCamera<horseSelection> ();
		Assert.Equal ("Free", s.limoprice.text);
		Assert.True (s.play.activeSelf);
		Assert.False (s.left.activeSelf);
		Scenes.Tap (s.right);
		Assert.Same (s.texture1, s.truck.renderer.materials [0].mainTexture);
		Assert.Equal ("$ 300", s.limoprice.text);
		Assert.True (s.buy1.activeSelf);
		Assert.False (s.play.activeSelf);
		Scenes.Tap (s.buy1);
		Engine.Frame ();
		Assert.Equal ("total money=700", s.sign.text);
		Scenes.Tap (s.right);
		// Two more steps reach the last vehicle, which hides the right arrow. Three steps left
		// return to the first vehicle, shown with texture4.
		Scenes.Tap (s.right);
		Engine.Frame ();
		Assert.Same (s.texture3, s.truck.renderer.materials [0].mainTexture);
		Assert.False (s.right.activeSelf);
		for (int i = 0; i < 3; i++)
			Scenes.Tap (s.left);
		Assert.Same (s.texture4, s.truck.renderer.materials [0].mainTexture);
		Engine.Frame ();
		Scenes.Tap (s.right);
		Assert.Equal ("Purchased", s.limoprice.text);
		Assert.True (s.play.activeSelf);
		// Play must destroy this preview, save index 1 and load scene 2.
		GameObject preview = s.horses [0];
		Scenes.Tap (s.play);
		Assert.Equal (1, Pref ("index"));
		Assert.True (preview == null);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PurchasesNeedTheCashHappenOnceAndNeverWhenPaid ()
	{
		PlayerPrefs.SetInt ("Cash", 400);
		Load (1);
		horseSelection s = OnCamera<horseSelection> ();
		// With 400 cash the second vehicle cannot be bought, while the first costs 300 and leaves
		// 100. A repeat purchase of the first charges nothing, even with 1000 cash.
		s.Buttonbuy2 ();
		Assert.Equal (400, Pref ("Cash"));
		s.Buttonbuy1 ();
		Assert.Equal (100, Pref ("Cash"));
		PlayerPrefs.SetInt ("Cash", 1000);
		s.Buttonbuy1 ();
		Assert.Equal (1000, Pref ("Cash"));
		mainmenu.ispaid = true;
		s.Buttonbuy3 ();
		Assert.Equal (1000, Pref ("Cash"));
		Scenes.Tap (GameObject.Find ("backbtn"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectionOpensLevelsSwitchesPanelsAndLoads ()
	{
		PlayerPrefs.SetInt ("LevelOpen", 2);
		Load (2);
		LevelSelection l = OnCamera<LevelSelection> ();
		// With LevelOpen at 2, the second level is tappable with its sprite hidden, while the
		// third level's collider is disabled.
		Assert.True (l.levels [1].collider.enabled);
		Assert.False (l.levels [1].GetComponent<SpriteRenderer> ().enabled);
		Assert.False (l.levels [2].collider.enabled);
		Scenes.Tap (l.rite);
		Assert.True (l.secpart1.activeSelf);
		Assert.Equal (1, Count ("[animation] secpart1 plays"));
		Assert.False (l.LevelPanel.activeSelf);
		Scenes.Tap (l.left);
		Assert.True (l.LevelPanel.activeSelf);
		Scenes.Tap (l.icon);
		Assert.Equal (1, Count ("[url] "));
		// A tap on the locked third level does nothing. A tap on the second shows the loading
		// screen and loads scene 4.
		Scenes.Tap (l.levels [2]);
		Assert.Equal (2, Application.loadedLevel);
		Scenes.Tap (l.levels [1]);
		Assert.True (l.loading.activeSelf);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void LevelOpenIsHeldToOneToFiveUnlessPaid ()
	{
		Load (2);
		// A cleared LevelOpen is raised to 1 and a value of 9 is lowered to 5, but once paid a
		// value of 0 is left as it is.
		Assert.Equal (1, Pref ("LevelOpen"));
		PlayerPrefs.SetInt ("LevelOpen", 9);
		Load (2);
		Assert.Equal (5, Pref ("LevelOpen"));
		PlayerPrefs.SetInt ("LevelOpen", 0);
		mainmenu.ispaid = true;
		Load (2);
		Assert.Equal (0, Pref ("LevelOpen"));
	}

	[Fact]
	public void BackButtonAndKeyReturnToVehicleSelection ()
	{
		Load (2);
		Scenes.Tap (OnCamera<LevelSelection> ().backBtn);
		Assert.Equal (1, Application.loadedLevel);
		Load (2);
		Input.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}
}
