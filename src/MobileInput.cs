/*
 * Turns player input into calls on the FPSController and GunHanddle found on the same object. Each
 * frame it drives camera aim from either the first touch's movement or the device tilt. It also
 * exposes fire, aim toggle, zoom and input-mode switching for UI buttons.
 */
using UnityEngine;

public class MobileInput : MonoBehaviour 
{

	private GunHanddle gunHanddle;
	private FPSController FPSmotor;
	private string InputMode = "Touch";


	public bool aimed=false;

	void Awake () 
	{
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle>();

		FPSmotor.Holdbreath (0f);
	}

	void Update () 
	{
        switch (InputMode)
        {   
            //MOBILE INPUTS
            case "Touch":
                if (Input.touchCount > 0)
                {
                    Touch inp1 = Input.GetTouch(0);
				    // Touch deltas are divided by 4, so a 20-pixel swipe in one frame aims by 5.
				    FPSmotor.Aim(inp1.deltaPosition/4.0f);
                }
                break;
			case "Accelerometer":
                FPSmotor.Aim(new Vector2(Input.acceleration.x / 3f, Input.acceleration.z / -3f)); 
                break;
        }    
	}

    public void Fire()
    {
        gunHanddle.Shoot();

    }

    public void Aim()
    {   
		aimed = !aimed;
			gunHanddle.Zoom();
    }

	public void Zoom (int zoomLevel)
    {
		gunHanddle.ZoomAdjust(zoomLevel);
    }
	                                                                                           
    public void SetAccelerometer()
    {
        switch(InputMode)
        {
            case "Touch" :
				InputMode = "Accelerometer";
				break;
			case "Accelerometer" :
				InputMode = "Touch";
				break;
        }
    }

}
