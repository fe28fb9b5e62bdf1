/*
 * Runs a level's flow. On wake it applies the saved sound and music settings, hides the end and
 * pause menus, and resets the time scale. Targets register through AddTarget and report through
 * TargetHit; when the count reaches zero, a coroutine records progress and shows the completed
 * menu three seconds later. Pause, failure and completion leave aim mode, hide the game UI and set
 * Time.timeScale to 0, while resume, restart and scene changes set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	public static bool Pause=false;

	public GameObject waterfall;

	private GameObject GameUI;
	private GameObject GameOverMenu;
	private GameObject LvlCmpltdMnu;

	private GameObject PauseMnu;
	
	private MobileInput minpt;
	private GameObject music;
	void Awake()
	{

        // Both ad flags are cleared at load, so adcaller does not react to a flag left over from
        // an earlier scene.
        PlayerPrefs.SetInt("level_ads", 0);
        PlayerPrefs.SetInt("gameover_ads", 0);
// Sound defaults to on when the key is missing, and every AudioSource on the waterfall object is
// muted or unmuted to match.
if (waterfall) {
				AudioSource[] waterfallSources = waterfall.GetComponents<AudioSource>();
		if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
						foreach (AudioSource src in waterfallSources) {
								src.mute = false;
						}
				} else {
						foreach (AudioSource src in waterfallSources) {
								src.mute = true;
						}
				}
		}

		minpt=GameObject.FindGameObjectWithTag(Tags.player).GetComponent<MobileInput>();
		Time.timeScale = 1;
		Pause = false;
		GameOverMenu=GameObject.FindGameObjectWithTag(Tags.lvlFldMnu);
		LvlCmpltdMnu=GameObject.FindGameObjectWithTag(Tags.lvlCmpltdMnu);
		PauseMnu=GameObject.FindGameObjectWithTag(Tags.pauseMnu);
		GameUI =GameObject.FindGameObjectWithTag (Tags.gameUI);
		music = GameObject.FindGameObjectWithTag ("MusicOn");
		GameOverMenu.SetActive (false);
		LvlCmpltdMnu.SetActive (false);
		PauseMnu.SetActive (false);
		// Music defaults to on (1) when the key was never saved, as on the main menu.
		if (PlayerPrefs.GetInt ("Music", 1) == 1) {
				music.SetActive (true);
		} else {
				music.SetActive (false);
		}
	}

	private int TargetsLeft;
	public void AddTarget()
	{
		TargetsLeft ++;
		print ("Targets Left "+ TargetsLeft);
	}

	public void TargetHit()
	{
		TargetsLeft --;
		// The check uses <=, so a count pushed below zero still completes, and each such call
		// starts another completion coroutine.
		if (TargetsLeft <= 0) {
			print ("Hunt Successfull");
			StartCoroutine ("WaitNCmpltM");
		}

	}

	IEnumerator WaitNCmpltM()
	{
		// Stores the highest scene index reached; for example, finishing scene 5 with 3 saved
		// raises the value to 5, and scene 28 is stored as 27.
		if (Application.loadedLevel > PlayerPrefs.GetInt ("LevelsCompleted"))
				PlayerPrefs.SetInt ("LevelsCompleted", Application.loadedLevel);
		if (Application.loadedLevel == 28)
				PlayerPrefs.SetInt ("LevelsCompleted", 27);
		yield return new WaitForSeconds (3);
        PlayerPrefs.SetInt("level_ads", 1);
		Pause=true;
		// Aim flips the flag, so this call only turns aim mode off.
		if(minpt.aimed)
			minpt.Aim();
		GameUI.SetActive (false);
		LvlCmpltdMnu.SetActive (true);
		Time.timeScale = 0;
	}

	public void ShowPauseMenu()
	{
	    PlayerPrefs.SetInt("pause_ads", 1);
	    Pause = true;
		Time.timeScale = 0;
		if (minpt.aimed)
			minpt.Aim ();
		GameUI.SetActive (false);
	    PauseMnu.SetActive (true);
		
	}
	
	public void ResumeGame()
	{
		Time.timeScale = 1;
		Pause = false;
		PauseMnu.SetActive (false);
		GameUI.SetActive (true);
	}

	public void RestartGame()
	{
		Time.timeScale = 1;
		Pause = false;
		Application.LoadLevel (Application.loadedLevel);
	}


	public void MissionFailed ()
	{
		print ("Hwo");
		StartCoroutine ("WaitNFailM");
	}

	IEnumerator WaitNFailM()
	{
		yield return new WaitForSeconds (3);
        PlayerPrefs.SetInt("gameover_ads", 1);
		if(minpt.aimed)
			minpt.Aim();
		GameUI.SetActive (false);
		GameOverMenu.SetActive (true);
		Pause=true;
		Time.timeScale=0.0f;
	}

	public void GotoMainMnu()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");
	}

	public void NextLevel()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel+1);
	}

}
