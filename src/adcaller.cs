/*
 * Polls three PlayerPrefs flags each frame, set by GameManager on pause, failure and level
 * completion, and activates adsCaller when a flag is 1, then clears that flag to 0.
 */
using UnityEngine;

public class adcaller : MonoBehaviour {

	public GameObject adsCaller;

	void Start () {
		adsCaller.SetActive(false);
	}
	
	void Update () {
        if (PlayerPrefs.GetInt("pause_ads") == 1)
        {
            adsCaller.SetActive(true);
            PlayerPrefs.SetInt("pause_ads", 0);
        }

        if (PlayerPrefs.GetInt("gameover_ads") == 1)
        {
            adsCaller.SetActive(true);
			PlayerPrefs.SetInt("gameover_ads",0);
			
        }

		if (PlayerPrefs.GetInt("level_ads") == 1)
		{
            adsCaller.SetActive(true);
			PlayerPrefs.SetInt("level_ads",0);
		}
    }

}
