/*
 * Checks the menu scenes: an animated world menu driven by the camera Animator's parameters, a GUI
 * menu clicked at screen points, a race picker, and a level selection with locked levels and
 * pages. Results are read from the loaded scene name, from PlayerPrefs and from the captured
 * console output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void WorldMenuPanelsQuitDialogTogglesLinksAndPlay ()
	{
		Animator camera = Find ("Main Camera").GetComponent<Animator> ();
		Run ("tap StngBtn");
		Assert.Equal (true, camera.parameters["Settings"]);
		// The first Escape closes the open panel, and only a second Escape asks to quit.
		Run ("key Escape");
		Assert.Equal (false, camera.parameters["Settings"]);
		Run ("key Escape");
		Assert.Equal (true, camera.parameters["quit"]);
		Run ("tap NoBtn");
		Assert.Equal (false, camera.parameters["quit"]);

		// Clearing the output limits the checks below to what these taps write.
		output.GetStringBuilder ().Clear ();
		Run ("tap SoundOn");
		// A default of 1 makes sure the 0 was actually stored.
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound", 1));
		Assert.False (Find ("SoundOn").activeSelf);
		Assert.True (Find ("SoundOff").activeSelf);
		// Once sound is off, taps no longer write the click sound's name.
		Assert.DoesNotContain ("wdclick", output.ToString ());
		Run ("tap MusicOn");
		Assert.Equal (0, PlayerPrefs.GetInt ("Music", 1));
		Assert.False (Find ("MusicGO").activeSelf);

		Run ("tap MoreBtn");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=TalvaVio", output.ToString ());
		Run ("tap PlayBtn");
		Assert.Equal ("LevelSelection", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("BannerAd"));
	}

	[Fact]
	public void OnGuiMenuWaitsThenOffersSettingsQuitDialogHelpAndPlay ()
	{
		// Clicks in the first 3 s are ignored, so the scene does not change.
		Run ("load Menu", "click 700 70");
		Assert.Equal ("Menu", Scene);

		Run ("wait 3.1", "click 700 140", "click 420 270");
		Assert.Equal ("True", PlayerPrefs.GetString ("Music On"));
		Assert.False (Find ("musicOff").activeSelf);
		// GUI.drawn lists each control drawn, with its rectangle and style, so the toggled sound
		// button shows as a change from style9 to style10.
		Assert.Contains ("Button (400, 192, 64, 38) style9", GUI.drawn);
		Run ("click 420 210", "wait 0.04");
		Assert.Equal ("False", PlayerPrefs.GetString ("Sound Status"));
		Assert.Contains ("Button (400, 192, 64, 38) style10", GUI.drawn);

		MenuTest menu = Find ("MenuTest").GetComponent<MenuTest> ();
		Run ("click 400 330", "key Escape");
		Assert.True (menu.isQuit);
		Run ("click 460 320");
		Assert.False (menu.isQuit);

		Run ("click 700 430");
		Assert.Contains (GUI.drawn, c => c.EndsWith ("helpText"));
		Run ("click 10 10");
		Assert.DoesNotContain (GUI.drawn, c => c.EndsWith ("helpText"));

		Run ("click 700 70");
		Assert.Equal ("Selection", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("Hide_banner"));
	}

	[Fact]
	public void RacePickerLoadsEachRaceAndGoesBack ()
	{
		// The button points, in order, load Race1 to Race4.
		string[] buttons = { "270 200", "500 200", "270 350", "500 350" };
		for (int i = 0; i < 4; i++) {
			Run ("load RaceSelection", "click " + buttons[i]);
			Assert.Equal ("Race" + (i + 1), Scene);
		}
		Run ("load RaceSelection", "click 380 450");
		Assert.Equal ("Selection", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("Load"));
	}

	[Fact]
	public void LevelSelectUnlocksUpToProgressPagesAndLoads ()
	{
		PlayerPrefs.SetInt ("LevelsCompleted", 2);
		Run ("load LevelSelection");
		Assert.True (Find ("Level3").GetComponent<Button> ().interactable);
		// With 2 levels completed, levels up to 3 are open and level 4 stays locked. Pressing it
		// leaves the scene unchanged.
		Assert.False (Find ("Level4").GetComponent<Button> ().interactable);
		Run ("press Level4");
		Assert.Equal ("LevelSelection", Scene);

		// Going back from the first page wraps around to Panel3.
		Run ("press PreviousPage");
		Assert.True (Find ("Panel3").activeSelf);
		Assert.False (Find ("Panel1").activeSelf);
		Run ("press NextPage");
		Assert.True (Find ("Panel1").activeSelf);
		Assert.False (Find ("Panel3").activeSelf);

		Run ("press Level3");
		Assert.Equal ("Level3", Scene);
		// Escape from the level selection returns to the main menu.
		Run ("load LevelSelection", "key Escape");
		Assert.Equal ("MainMenu", Scene);
	}
}
