/*
 * Runs the fail and win screens of a taxi trip. While a trip is under way with DAMAGE.DAMAGES at 1
 * and the car above speed 38, each frame may raise a danger level shown by three indicator
 * objects, and a fourth raise marks the trip failed through a static flag. A failure or a finished
 * trip switches SmenaKamera.VIEW to 1, hides the camera's GUILayer and waits for a click on a
 * result object, unless waterline reports level 2.
 */
using UnityEngine;

public class TAKSIST : MonoBehaviour
{
	public GameObject RELOAD;
	public Sprite win_img_rus;
    public Sprite failed_img_rus;
	private RaycastHit hit;
	/// <summary>
	/// Static, so it keeps its value across scene loads; a win sets it to 5 only while it is still
	/// 0.
	/// </summary>
	public static int MONEY_ADDS;
	public GameObject SOUND;
	public GameObject win_ok;
	public GameObject win_img;
	public GameObject failed_ok;
	public GameObject win_failed;
	public static int HH;
	public GameObject camera;
	public static int TAKIST_MODES;
	private int DANGER_ROLL;
	public GameObject DANGER1;
	public GameObject DANGER2;
	public GameObject DANGER3;
	private int DANGER_LEVEl;
	public GUISkin main;
    public GUISkin main_rus;
    private int LOADING;
    public static int RAND_;
    /// <summary>
    /// Reset to 0 in Start so a reloaded scene begins unfailed, and set to 1 when the danger level
    /// reaches 3.
    /// </summary>
    public static int TAKSI_FAILED;
	void OnGUI()
	{
		// LOADING becomes 1 only after RELOAD is clicked, and from then on each GUI pass covers
		// the whole screen with an empty box.
		if(LOADING==1)
		{

			if(PlayerPrefs.GetInt("LANGUAGE")==0){GUI.skin = main;}
            if(PlayerPrefs.GetInt("LANGUAGE")==1){GUI.skin = main_rus;}

			GUI.Box (new Rect (0,0,Screen.width,Screen.height),"","Box");
		}
	}
	
	void Start ()
	{
		TAKSI_FAILED=0;
		DANGER3.SetActive(false);
		DANGER1.SetActive(false);
		DANGER2.SetActive(false);
		// Starting at -1 makes the first raise give level 0, which lights one indicator; levels 1
		// and 2 light two and three, and level 3 fails the trip.
		DANGER_LEVEl=-1;
		LOADING=0;
		RELOAD.SetActive(false);

		if(PlayerPrefs.GetInt("LANGUAGE")==1)
			{
				win_img.GetComponent<SpriteRenderer>().sprite=win_img_rus;
            	win_failed.GetComponent<SpriteRenderer>().sprite=failed_img_rus;
			}
	}
	
	void Update ()
	{
		// The DANGER_LEVEl<3 test stops the rolls once the trip has failed, so the level never
		// passes 3.
		if(
			park_check1.START_TAKSI==1 &&
			DAMAGE.DAMAGES==1 &
			CarControllerV2.Speed>38
			&DANGER_LEVEl<3)
		{
			// The upper bound is exclusive, so DANGER_ROLL is 0 to 39. A raise happens with a 1 in
			// 40 chance on each qualifying frame, so the rate depends on frame rate.
			DANGER_ROLL=Random.Range(0,40);
            if(DANGER_ROLL==1)
		    {
				DANGER_LEVEl=DANGER_LEVEl+1;
                    if(DANGER_LEVEl==3)
                        {TAKSI_FAILED=1;}

				    if(DANGER_LEVEl==0)
                    {
					   DANGER1.SetActive(true);
					   DANGER2.SetActive(false);
					   DANGER3.SetActive(false);
				    }
		       
		            if(DANGER_LEVEl==1)
					{ 
						DANGER1.SetActive(true);
						DANGER2.SetActive(true);
						DANGER3.SetActive(false);
					}
			
					if(DANGER_LEVEl==2)
					{ 
						DANGER1.SetActive(true);
						DANGER2.SetActive(true);
						DANGER3.SetActive(true);
					}
                DANGER_ROLL=0;
		    }
		}

		// Needs END_TAKSI at 0, so this branch and the win branch below never both run in one
		// frame.
		if(TAKSI_FAILED==1 & park_check2.END_TAKSI==0 &waterline.SHOW_WATER_LEVEl!=2)
		{
		                SmenaKamera.VIEW=1;
					camera.GetComponent<GUILayer>().enabled = false;
					RELOAD.SetActive(true);
					// A release over RELOAD reloads whichever of scenes 1 to 3 is current; in any
					// other scene it only sets LOADING and returns.
					if(Input.GetMouseButtonUp(0))
				    {
				    	Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
				    	if(Physics.Raycast(ray, out hit))
				    	{
						    if(hit.collider.gameObject==RELOAD)
						    {LOADING=1;
                             
                             if(Application.loadedLevel==1)
                                {Application.LoadLevel(1);}

                             if(Application.loadedLevel==2)
                                {Application.LoadLevel(2);}

                              if(Application.loadedLevel==3)
                                {  Application.LoadLevel(3);}
                                 return;
						    }
					     }
				    }  
                            // Reached when the click missed RELOAD or there was none; the same
                            // release is then tested against failed_ok, which returns to scene 0.
                            SmenaKamera.VIEW=1;
                             if(Input.GetMouseButtonUp(0))
                                {
                                Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
                                    if(Physics.Raycast(ray, out hit))
                                        {
                                            if(hit.collider.gameObject==failed_ok)
                                              {     Application.LoadLevel(0); 
                                                    return;}
                                        }
                            }
                    win_failed.SetActive(true);
        }
        
        
        if(park_check2.END_TAKSI==1 &waterline.SHOW_WATER_LEVEl!=2)
             {
		               camera.GetComponent<GUILayer>().enabled = false;
		               SOUND.SetActive(true);
                       SmenaKamera.VIEW=1;
		                    if(Input.GetMouseButtonUp(0))
				                {
					                Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
					                if(Physics.Raycast(ray, out hit))
						                {
						                   if(hit.collider.gameObject==win_ok)
						                        {
										        	// The saved MONEY preference grows by 400 before
										        	// scene 0 is loaded.
										        	if(MONEY_ADDS==0)
													    {MONEY_ADDS=5;}
                                                    PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt("MONEY")+400);
							                        Application.LoadLevel(0);
							                        return;
						                        }
					                }
				                }
		                               win_img.SetActive(true);
        }
    }
}
