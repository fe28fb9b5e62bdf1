/*
 * Draws the main menu with immediate-mode GUI and keeps the sound and music settings in
 * PlayerPrefs strings. Boolean flags choose what OnGUI draws each pass: the button column (only
 * after a three-second delay), the settings box, the help image, or the quit dialog toggled by
 * Escape. Settings changes write "True" or "False" strings and show or hide musicOff to match.
 * Each button press plays the click sound only while the sound setting reads "True".
 */
using UnityEngine;

public class MenuTest : MonoBehaviour
{

    public GUISkin mySkin;

    /// <summary>
    /// Gates the button column; it is cleared while the settings box or help image is open and set
    /// again when they close.
    /// </summary>
    private bool isMainMenu = true;
    /// <summary>
    /// Stays false until the delay callback runs, which keeps the button column hidden for the
    /// first three seconds.
    /// </summary>
    private bool isMainMenudelay;

    /// <summary>
    /// While true, OnGUI draws only the quit dialog and skips every other screen.
    /// </summary>
    public bool isQuit;
    /// <summary>
    /// Shows the settings box; the settings button sets it and the close button clears it.
    /// </summary>
    public bool Set_Bool;
    /// <summary>
    /// Shows the full-screen help image until any key is pressed.
    /// </summary>
    public bool isMainMenuHelp;


    public AudioClip btn_click;
    /// <summary>
    /// Active when music is off; Awake and the music toggle keep its state the opposite of the
    /// "Music On" setting.
    /// </summary>
    public GameObject musicOff;

    public Texture helpText;
	public bool LoadAds;

	void Awake () {
			        Time.timeScale = 1;
					// Any value other than "True", including a missing key that returns the
					// "False" default, counts as music off.
					if (PlayerPrefs.GetString("Music On","False") == "True") 
					{
						musicOff.SetActive (false);
					}
					else 
					{
						musicOff.SetActive (true);
					}
	}

    void Start()
    {
        // Invoke finds the method by name, so renaming delay would stop the button column from
        // appearing.
        Invoke("delay", 3f);
        
        // Hide_banner starts at 0 here; the play button sets it to 1 before loading the selection
        // scene.
        PlayerPrefs.SetInt("Hide_banner", 0);

        // Normalises the sound setting: a missing key reads as an empty string and becomes "True",
        // and only an exact "False" is kept, so later checks can compare against "True".
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
			PlayerPrefs.SetString ("Sound Status", "False");
			PlayerPrefs.Save ();
					
        }
        else
        {
			PlayerPrefs.SetString ("Sound Status", "True");
			PlayerPrefs.Save ();
        }
    }

    void delay()
    {
        isMainMenudelay = true;

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape toggles the quit dialog, so a second press closes it.
            isQuit = (!isQuit);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                // The audio property returns this object's AudioSource, and the second argument of
                // PlayOneShot scales the clip's volume.
                audio.PlayOneShot(btn_click,20.0f);
            }
        }
    }

    void OnGUI()
    {
        // The quit dialog takes precedence, and nothing else is drawn while isQuit is true.
        if (isQuit == false)
        {
            

                if (isMainMenu == true)
                {
                    if (isMainMenudelay == true)
                    {
                        // Buttons share a right-hand column at 78% of screen width and step down
                        // by 15% of screen height; styles are indexed from 2 to 16, so mySkin
                        // needs at least 17 custom styles.
                        if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.11f), string.Empty, mySkin.customStyles[2]))
                        {
                            PlayerPrefs.SetInt("Hide_banner", 1);
                            Application.LoadLevel("Selection");
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }

                        if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.11f), string.Empty, mySkin.customStyles[3]))
                        {
                            // Opening settings clears isMainMenu, which hides the button column
                            // while the box is up.
                            Set_Bool = true;
                            isMainMenu = false;
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }

                        if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.11f), string.Empty, mySkin.customStyles[4]))
                        {
                            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }

                        if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.11f), string.Empty, mySkin.customStyles[5]))
                        {
                            Application.OpenURL("https://play.google.com/store/apps/details?id=com.velvivik.mountain.sniper.shooting");
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }

                        if (GUI.Button(new Rect(Screen.width * 0.78f,Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.11f), string.Empty, mySkin.customStyles[6])) 
						{
							// Opens two share pages in a row, both carrying the same store link.
							Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.velvivik.mountain.sniper.shooting");
							Application.OpenURL("http://www.twitter.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.velvivik.mountain.sniper.shooting");
							if (PlayerPrefs.GetString ("Sound Status") == "True") {
									audio.PlayOneShot(btn_click,20.0f);
        }
                        }

                        if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.85f, Screen.width * 0.2f, Screen.height * 0.11f), string.Empty, mySkin.customStyles[7]))
                        {
                            // Help replaces the column, and both flags flip back when a key is
                            // pressed over the image.
                            isMainMenuHelp = true;
                            isMainMenu = false;
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }




                    }

                }

                if (isMainMenuHelp == true)
                {



                    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpText);
					// Input.anyKeyDown is true only in the frame a key or mouse button goes down,
					// so holding a key does not reopen or close anything.
					if (Input.anyKeyDown) {
					
						isMainMenuHelp=false;
						isMainMenu=true;
						if (PlayerPrefs.GetString("Sound Status") == "True")
						{
							audio.PlayOneShot(btn_click,20.0f);
						}
					}
				}

                if (Set_Bool == true)
                {
                    // The settings box is drawn first so that the toggle buttons render on top of
                    // it.
                    GUI.Box(new Rect(Screen.width * 0.25f, Screen.height * 0.2f, Screen.width * 0.5f, Screen.height * 0.65f), string.Empty, mySkin.customStyles[8]);
                    
                    // The music button's style shows the current state, style 9 while on and style
                    // 10 while off; pressing it writes the opposite value and flips musicOff to
                    // match.
                    if (PlayerPrefs.GetString("Music On") == "True")
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.53f, Screen.width * 0.08f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[9]))
                        {
                            PlayerPrefs.SetString("Music On", "False");
                            musicOff.SetActive(true);
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }
                    }
                    else
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.53f, Screen.width * 0.08f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[10]))
                        {
                            PlayerPrefs.SetString("Music On", "True");
                            musicOff.SetActive(false);
                            if (PlayerPrefs.GetString("Sound Status") == "True")
                            {
                                audio.PlayOneShot(btn_click,20.0f);
                            }
                        }
                    }


                    // The sound toggle uses the same pattern one row higher. The click check runs
                    // after the write, so the sound plays when turning sound on and stays silent
                    // when turning it off.
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.4f, Screen.width * 0.08f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[9]))
                        {
							PlayerPrefs.SetString ("Sound Status", "False");
							if (PlayerPrefs.GetString("Sound Status") == "True")
							{
								audio.PlayOneShot(btn_click,20.0f);
							}
                        }
                    }
                    else
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.4f, Screen.width * 0.08f, Screen.height * 0.08f), string.Empty, mySkin.customStyles[10]))
                        {
							PlayerPrefs.SetString ("Sound Status", "True");
							if (PlayerPrefs.GetString("Sound Status") == "True")
							{
								audio.PlayOneShot(btn_click,20.0f);
							}
                        }
                    }

                    // Closing settings also clears isQuit and brings back the button column.
                    if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.65f, Screen.width * 0.14f, Screen.height * 0.09f), string.Empty, mySkin.customStyles[13]))
                    {
                        Set_Bool = false;
                        isMainMenu = true;
                        isQuit = false;
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            audio.PlayOneShot(btn_click,20.0f);
                        }
                    }

                }
           

        }

        else
        {
            
            // Quit dialog: a box with a confirm button that calls Application.Quit and a cancel
            // button that clears isQuit.
            GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height * 0.6f), string.Empty, mySkin.customStyles[14]);
            
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.62f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, mySkin.customStyles[15]))
            {
                Application.Quit();
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    audio.PlayOneShot(btn_click,20.0f);

                }
            }

            if (GUI.Button(new Rect(Screen.width * 0.51f, Screen.height * 0.62f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, mySkin.customStyles[16]))
            {
                isQuit = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    audio.PlayOneShot(btn_click,20.0f);
                }
            }
        }
    }
}
