/*
 * Drives the level select screen. It shows one page panel at a time, unlocks the buttons up to the
 * saved completed-level count, and pages through the panels in a loop. Each action plays the click
 * sound when sound is enabled, and some of them then load a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

	private int completedLevels=0;
	public Button[] lvlBtns;
	public AudioClip clickSound;
	
	private int i;


    public GameObject[] Panels;
	

	private int currP;



	// Use this for initialization
	void Awake () {
        
            for (int j = 0; j < Panels.Length;j++ )
            Panels[j].SetActive(false);
            Panels[currP].SetActive(true);
			completedLevels = PlayerPrefs.GetInt ("LevelsCompleted", 0);
			// Unlocks buttons 0 through completedLevels inclusive, so a saved value of 3 enables
			// four buttons; the value must stay below lvlBtns.Length.
			while (i<=completedLevels) {
					
				lvlBtns[i].interactable=true;
				
					i++;
			}
		
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)){
						
				Application.LoadLevel("MainMenu");
			
			if (PlayerPrefs.GetInt("Sound",1) == 1)
				AudioSource.PlayClipAtPoint(clickSound, transform.position);
		}
		}
	

  public void StartLevel(string level)
	{
		if (PlayerPrefs.GetInt("Sound",1) == 1)
			AudioSource.PlayClipAtPoint(clickSound, transform.position);
		Application.LoadLevel (level);

	}

  public void NextPage()
  {
      if (PlayerPrefs.GetInt("Sound",1) == 1)
          AudioSource.PlayClipAtPoint(clickSound, transform.position);
      Panels[currP].SetActive(false);

      // The page index wraps across three pages: 2 goes to 0 here, and 0 goes to 2 in
      // PreviousPage.
      if (currP == 2)
          currP = 0;
      else
          currP++;
      
      Panels[currP].SetActive(true);
  }

  public void PreviousPage()
  {
      if (PlayerPrefs.GetInt("Sound",1) == 1)
          AudioSource.PlayClipAtPoint(clickSound, transform.position);
      Panels[currP].SetActive(false);

      if (currP == 0)
          currP = 2;
      else
          currP--;
      
      Panels[currP].SetActive(true);
  }

	public void ToMain()
	{
		if (PlayerPrefs.GetInt("Sound",1) == 1)
				AudioSource.PlayClipAtPoint(clickSound, transform.position);
		Application.LoadLevel ("MainMenu");
		
	} 
	
	
}
