/*
 * Drives the main menu scene. On start it shows only the sound and music icons that match the
 * stored preferences. Each frame it handles the Escape key and mouse clicks, resolving each click
 * by raycasting from the main camera and switching on the hit collider's tag. Four booleans record
 * which overlay is open (quit prompt, settings, help or credits) and mirror Animator bools on the
 * camera, so Escape can close the right one. Sound and Music are stored as 1 or 0 and read as 1
 * when unset.
 */
using UnityEngine;

public class WorldMenu : MonoBehaviour {
	
	Camera cam;
	/// <summary>
	/// Each flag is set true when the camera Animator bool for its panel is set true, and cleared
	/// along with it; Escape reads these flags to decide what to close.
	/// </summary>
	bool exitMnu;
	bool settings;
	bool help;
	bool Crdts;
	GameObject SoundOn;
	GameObject SoundOff;
	GameObject MusicOn;
	GameObject MusicOff;
	public GameObject MusicGO;
	public AudioClip wdclick;

	// Use this for initialization
	void Start () 
	{
		// This stored flag is cleared on every menu start and set to 1 only when Play is clicked.
		PlayerPrefs.SetInt ("BannerAd", 0);
		cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		// The tag lookups run before any SetActive(false) below, because FindGameObjectWithTag
		// only returns active objects.
		SoundOn = GameObject.FindGameObjectWithTag ("SoundOn");
		SoundOff = GameObject.FindGameObjectWithTag ("SoundOff");
		MusicOn = GameObject.FindGameObjectWithTag ("MusicOn");
		MusicOff = GameObject.FindGameObjectWithTag ("MusicOff");
		// One icon of each On/Off pair is hidden so that the visible one matches the setting. For
		// example, Music stored as 0 hides MusicOn and the music object, leaving MusicOff shown.
		if (PlayerPrefs.GetInt ("Music", 1) == 0) {
			MusicOn.SetActive (false);
			MusicGO.SetActive (false);
			}
		else {
			MusicOff.SetActive (false);
			MusicGO.SetActive (true);
			}
		if (PlayerPrefs.GetInt ("Sound", 1) == 0) {
			SoundOn.SetActive (false);
		}
		else {
			SoundOff.SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if (Input.GetKeyDown(KeyCode.Escape)){
						// With nothing open, Escape opens the quit prompt. Otherwise it closes one
						// panel, checking settings, then help, then credits, and closes the quit
						// prompt only when none of those is open.
						if (exitMnu == false && settings == false && help == false && Crdts == false) {
								cam.GetComponent<Animator>().SetBool ("quit", true);
								exitMnu = true;
								} 
						else if (settings == true) {
							cam.GetComponent<Animator>().SetBool ("Settings", false);
							settings = false;
						}
						else if (help == true) {
							cam.GetComponent<Animator>().SetBool ("Hlp", false);
							help = false;
						}
						else if (Crdts == true) {
							cam.GetComponent<Animator>().SetBool ("Crdts", false);
							Crdts = false;
						}
						else {
								cam.GetComponent<Animator>().SetBool ("quit", false);
								exitMnu =false;
								}
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		
			// Only colliders within 20 world units along the ray count as clicks.
			if ( Physics.Raycast(ray,out hit,20))
			{
				switch (hit.collider.tag)
				{
				case "PlayBtn":
					// The rest of this case still runs in this call after the level load is
					// requested.
					PlayerPrefs.SetInt ("BannerAd", 1);
					Application.LoadLevel("LevelSelection");
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					break;
				case "Credits":
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					if(PlayerPrefs.GetInt("Sound",1)==1){
					audio.PlayOneShot(wdclick, 20.0f);
					}
					cam.GetComponent<Animator>().SetBool ("Crdts", true);
					Crdts = true;
					break;
				case "HlpBtn":
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					cam.GetComponent<Animator>().SetBool ("Hlp", true);
					help = true;
					break;
				case "StngBtn":
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					cam.GetComponent<Animator>().SetBool ("Settings", true);
					settings = true;
					break;
				case "RateBtn":
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.TalvaVio.DeerHunter");
					break;
				case "ShareBtn":
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
						// Both external share pages are opened, one after the other.
						Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.TalvaVio.DeerHunter");
						Application.OpenURL("http://www.twitter.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.TalvaVio.DeerHunter");
					break;
				case "MoreBtn":
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
						Application.OpenURL("https://play.google.com/store/apps/developer?id=TalvaVio");
						break;
				case "OthrGm":
						if(PlayerPrefs.GetInt("Sound",1)==1){
							audio.PlayOneShot(wdclick, 20.0f);
						}
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.battlefield.commando.blackops");
						break;
				case "YesBtn":
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					Application.Quit();
					break;
				case "NoBtn":
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					cam.GetComponent<Animator>().SetBool ("quit", false);
					exitMnu = false;
					hit.collider.GetComponent<Animator>().SetTrigger("Clicked");
					break;
				case "SoundOn":
					SoundOn.SetActive(false);
					SoundOff.SetActive (true);
					// The preference is written before the check, so turning sound off plays no
					// click, while turning it on in the next case does play one.
					PlayerPrefs.SetInt ("Sound", 0);
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					break;
				case "SoundOff":
					SoundOff.SetActive(false);
					SoundOn.SetActive(true);
					PlayerPrefs.SetInt ("Sound", 1);
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					break;
				case "MusicOn":
					// The music toggles also enable or disable the music object itself, matching
					// what Start does from the stored value.
					MusicOn.SetActive(false);
					MusicGO.SetActive(false);
					MusicOff.SetActive(true);
					PlayerPrefs.SetInt ("Music", 0);
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					break;
				case "MusicOff":
					MusicOff.SetActive(false);
					MusicGO.SetActive(true);
					MusicOn.SetActive(true);
					PlayerPrefs.SetInt ("Music", 1);
					if(PlayerPrefs.GetInt("Sound",1)==1){
						audio.PlayOneShot(wdclick, 20.0f);
					}
					break;
			
				}
		}}
	
	}
}
