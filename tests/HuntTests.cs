/*
 * Plays the hunting levels through typed input lines and checks what each action leads to: the
 * completion and fail menus, the progress saved in PlayerPrefs, the deer's escape and wandering,
 * the aiming and pause controls, the minimap, and the sound settings. Each test builds its state
 * with Run and reads it back through Find, Yaw, Scene and the captured console output.
 */
using UnityEngine;
using Xunit;

public class HuntTests : Play
{
	/// <summary>
	/// Counts how often the text appears in the captured output. Splitting gives one more piece
	/// than there are matches, so "a X b X" split on "X" gives 3 pieces, which means 2 matches.
	/// </summary>
	int Said (string text) { return output.ToString ().Split (text).Length - 1; }

	[Fact]
	public void KillCompletesTheLevelAfterThreeSeconds ()
	{
		Run ("load Level1", "press Fire");
		// Progress is saved at the moment of the kill, before any menu appears.
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelsCompleted"));
		// The completion menu appears between 2.9 and 3.1 seconds after the kill.
		Run ("wait 2.9");
		Assert.False (Find ("CompleteMenu").activeSelf);
		Run ("wait 0.2");
		Assert.True (Find ("CompleteMenu").activeSelf);
		Assert.False (Find ("GameUI").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Find ("Ads").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("level_ads"));
		// The shot alarmed the deer, but a dead animal no longer moves.
		Assert.Equal (20, Find ("Deer").transform.position.z);
	}

	[Fact]
	public void WrongBodyPartOrEscapedDeerFailsTheMission ()
	{
		// In Level2, a shot straight ahead hits the wrong body part, so the mission fails after
		// the same delay as a kill.
		Run ("load Level2", "press Fire", "wait 3.1");
		Assert.True (Find ("FailMenu").activeSelf);
		Assert.False (Find ("CompleteMenu").activeSelf);
		Assert.True (Find ("Ads").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("gameover_ads"));

		// The deer is alarmed once: a second shot does not alarm it again at a new RunSpeed.
		Run ("load Level1", "drag 200 0", "press Fire", "wait 1");
		// Zeroing RunSpeed before the second shot means a second alarm would leave the deer
		// standing still. Reaching z near 60 shows it kept the speed from the first alarm.
		Find ("Deer").GetComponent<Stag_Navigator> ().RunSpeed = 0;
		Run ("press Fire", "wait 3");
		Assert.InRange (Find ("Deer").transform.position.z, 59, 61);
		// At the escape point the deer waits 5 s before the mission fails.
		Run ("wait 4");
		// Four seconds falls short of the 5 s wait, and nine seconds passes it even if the deer
		// arrived just before this check.
		Assert.False (Find ("FailMenu").activeSelf);
		Run ("wait 5");
		Assert.True (Find ("FailMenu").activeSelf);
	}

	[Fact]
	public void ControlsAimScopeZoomPauseAndSceneButtons ()
	{
		Run ("load Level1", "drag 40 0");
		// A drag of 40 points turns the view by about 10 degrees.
		Assert.InRange (Yaw, 9.7f, 10.3f);
		// Tilting at 0.3 for one second turns the view by about 3 more degrees.
		Run ("press Tilt", "tilt 0.3 0 0", "wait 1");
		Assert.InRange (Yaw, 12.7f, 13.3f);

		Camera camera = Find ("FPSmain").GetComponent<Camera> ();
		Run ("press Aim");
		Assert.Equal (20, camera.fieldOfView);
		Run ("press Zoom2");
		Assert.Equal (5, camera.fieldOfView);

		Run ("press Pause");
		float yaw = Yaw;
		Run ("wait 1");
		// While paused, the view stops turning and time stays frozen, and the scope zoom goes back
		// to 60.
		Assert.Equal (yaw, Yaw);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Find ("PauseMenu").activeSelf);
		Assert.Equal (60, camera.fieldOfView);
		Assert.True (Find ("Ads").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("pause_ads"));
		Run ("press Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Find ("PauseMenu").activeSelf);
		Assert.True (Find ("GameUI").activeSelf);

		GameObject player = Find ("Player");
		Run ("press Pause", "press Restart");
		Assert.Equal ("Level1", Scene);
		// Restart loads a new copy of the scene, so the Player is a different object even though
		// the scene name is the same.
		Assert.NotSame (player, Find ("Player"));
		Run ("press Pause", "press Menu");
		Assert.Equal ("MainMenu", Scene);
		Run ("load Level1", "press Fire", "wait 3.1", "press Next");
		Assert.Equal ("Level2", Scene);
	}

	[Fact]
	public void WanderingDeerReachesTheLastWaypoint ()
	{
		Run ("load Level1");
		// A shorter grazing time keeps the walk within the polling limit below.
		Find ("Deer").GetComponent<Stag_Navigator> ().GrazingTime = 1;
		Vector3 last = Find ("WayPoint4").transform.position;
		bool reached = false;
		// Polls at most 600 times 0.5 s, which is 300 s of game time, and stops early once the
		// deer is within 1 unit of the last waypoint.
		for (int i = 0; i < 600 && !reached; i++) {
			Run ("wait 0.5");
			reached = Vector3.Distance (Find ("Deer").transform.position, last) < 1;
		}
		Assert.True (reached);
	}

	[Fact]
	public void MinimapFollowsTheDeerAndTurnsThePlayersArrow ()
	{
		Run ("load Level1", "drag 200 0", "press Fire", "wait 2");
		Vector3 deer = Find ("Deer").transform.position;
		Vector2 marker = ((RectTransform)Find ("AnimalMarker(Clone)").transform).anchoredPosition;
		Assert.True (deer.z > 25);
		// The marker sits at world x and z divided by 3.5, so a deer at z 35 puts the marker at y
		// 10.
		Assert.Equal (deer.x / 3.5, marker.x, 0.001);
		Assert.Equal (deer.z / 3.5, marker.y, 0.001);
		// The arrow turns opposite to the yaw, offset by 70. Adding 360 keeps the result positive:
		// for a yaw of 100, (70 - 100 + 360) % 360 gives 330.
		Assert.Equal ((70 - Yaw + 360) % 360, Find ("Map").transform.FindChild ("Player").eulerAngles.z, 0.01);
	}

	[Fact]
	public void LevelStartFollowsSoundAndMusicSettings ()
	{
		// Before the settings are ever saved, sound and music are on, as on the main menu.
		Run ("load Level1");
		Assert.All (Find ("Waterfall").GetComponents<AudioSource> (), s => Assert.False (s.mute));
		Assert.True (Find ("Music").activeSelf);
		PlayerPrefs.SetInt ("Sound", 0);
		PlayerPrefs.SetInt ("Music", 0);
		// Reloading the level applies the saved zeros.
		Run ("load Level1");
		Assert.All (Find ("Waterfall").GetComponents<AudioSource> (), s => Assert.True (s.mute));
		Assert.False (Find ("Music").activeSelf);
	}

	[Fact]
	public void ProgressOnlyRisesAndTheLastLevelStoresTwentySeven ()
	{
		PlayerPrefs.SetInt ("LevelsCompleted", 5);
		Run ("load Level1", "press Fire");
		// Completing a level below the stored progress does not lower it.
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelsCompleted"));
		Run ("load Level28", "press Fire");
		Assert.Equal (27, PlayerPrefs.GetInt ("LevelsCompleted"));
	}

	[Fact]
	public void TargetCountsItsPartOnceOrOnlyADeadAnimal ()
	{
		// Level2's deer must be hit on the Head, a few degrees above the Abdomen straight ahead.
		Run ("load Level2", "drag 0 9", "press Fire", "press Fire", "wait 3.1");
		Assert.Equal (1, Said ("Hunt Successfull"));
		Assert.True (Find ("CompleteMenu").activeSelf);
		Assert.False (Find ("FailMenu").activeSelf);

		Run ("load Level1");
		// With 150 hit points, each of the two shots writes the message.
		Find ("Deer").GetComponent<Health> ().HitPoints = 150;
		Run ("press Fire");
		Assert.Equal (1, Said ("Hunt Successfull"));
		Run ("press Fire");
		Assert.Equal (2, Said ("Hunt Successfull"));
	}
}
