/*
 * Forwards UI button events. Fire, aim and zoom go to the player's MobileInput, pause and resume
 * go to the GameManager, and the remaining buttons load scenes or open a store page.
 */
using UnityEngine;

public class GameUIScript : MonoBehaviour {

	private MobileInput Minpt;
	private GameManager gm;

	void Start () {
		Minpt = GameObject.FindGameObjectWithTag (Tags.player).GetComponent<MobileInput> ();
		gm = GameObject.FindGameObjectWithTag (Tags.gameController).GetComponent<GameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Fire(){
		Minpt.Fire ();
	}

	public void Aim()
	{
		Minpt.Aim ();
	}

	public void Zoom(int zoomLevel)
	{
		Minpt.Zoom (zoomLevel);
	}

	public void Next()
	{
		Application.LoadLevel(Application.loadedLevel+1);
		// The time scale is reset here because these buttons are reached from menus that left it
		// at 0.
		Time.timeScale = 1;
	}

	public void Restart()
	{
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;

	}

	public void Menu()
	{
		Application.LoadLevel ("MainMenu");
		Time.timeScale = 1;
	}

	public void MoreApps()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=TalvaVio"); 
	}

	public void Resume()
	{
		gm.ResumeGame ();
	}

	public void Pause()
	{
		gm.ShowPauseMenu ();
	}

}
