/*
 * Full-screen IMGUI menu that offers four race scenes and a back button, each drawn as a skinned
 * button with no text and sized from fractions of the screen.
 */
using UnityEngine;

public class selectionRace : MonoBehaviour 
{
	public GUISkin mySkin;
	public AudioClip btn_click;
	public GameObject musicOff;
	
	// Use this for initialization
	void Start () 
	{
		// Stores 1 under the Load key each time this scene starts.
		PlayerPrefs.SetInt ("Load",1);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnGUI () {
		// The background box covers the whole screen.
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, mySkin.customStyles[39]);
		
		// The race buttons form a 2x2 grid, each a quarter of the screen wide and high. On an
		// 800x480 screen the first sits at x 176, y 144, with size 200x120.
		if (GUI.Button(new Rect(Screen.width*0.22f, Screen.height*0.3f, Screen.width*0.25f, Screen.height*0.25f), string.Empty, mySkin.customStyles[40])) {
			// The time scale is restored to 1 before loading, so the next scene does not start
			// paused or slowed.
			Time.timeScale = 1;
			Application.LoadLevel("Race1");
			// The click plays only when the stored string is exactly True; an unset key returns an
			// empty string, so no click plays.
			if(PlayerPrefs.GetString("Sound Status")=="True"){
				audio.PlayOneShot(btn_click, 20.0f);
			}
		}
		if (GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.3f, Screen.width*0.25f, Screen.height*0.25f), string.Empty, mySkin.customStyles[41])) {
			Time.timeScale = 1;
			Application.LoadLevel("Race2");
			if(PlayerPrefs.GetString("Sound Status")=="True"){
				audio.PlayOneShot(btn_click, 20.0f);
			}
		}
		if (GUI.Button(new Rect(Screen.width*0.22f, Screen.height*0.6f, Screen.width*0.25f, Screen.height*0.25f), string.Empty, mySkin.customStyles[42])) {
			Time.timeScale = 1;
			Application.LoadLevel("Race3");
			if(PlayerPrefs.GetString("Sound Status")=="True"){
				audio.PlayOneShot(btn_click, 20.0f);
			}
		}
		if (GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.6f, Screen.width*0.25f, Screen.height*0.25f), string.Empty, mySkin.customStyles[43])) {
			Time.timeScale = 1;
			Application.LoadLevel("Race4");
			if(PlayerPrefs.GetString("Sound Status")=="True"){
				audio.PlayOneShot(btn_click, 20.0f);
			}
		}
		// This lower, shorter button loads the Selection scene.
		if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.9f, Screen.width*0.25f, Screen.height*0.11f), string.Empty, mySkin.customStyles[27])) {
			Time.timeScale = 1;
			Application.LoadLevel("Selection");
			if(PlayerPrefs.GetString("Sound Status")=="True"){
				audio.PlayOneShot(btn_click, 20.0f);
			}
		}
	}	
}
