/*
 * Runs a timed career race inside a scene. Start reads the three career mode statics to choose
 * which of the seventeen race objects to switch on and how much time the player gets, and Update
 * counts that time down on each unpaused frame. OnGUI writes the remaining time into a text
 * element and, after a retry click, covers the screen with an empty box. If
 * CheckFinish.FINISH_LINE turns 1 before time runs out, Update shows the win image, and a click on
 * win_ok can add prize money in PlayerPrefs before it loads the "Career" scene. If TIME_OUT turns
 * 1 first, Update shows a timeout panel that offers a reload of the scene or a return to scene 0.
 */
using UnityEngine;

public class CARRER_MODE : MonoBehaviour {
	/// <summary>
	/// Retry button. Start hides it, Update shows it on every frame after time runs out, and a
	/// raycast click on it reloads the current scene.
	/// </summary>
	public GameObject RELOAD;
	/// <summary>
	/// Stays 1 once a win_ok click is handled, so a win is paid at most once for each scene load.
	/// </summary>
	private int GET_MONEY;
	/// <summary>
	/// All three careers share these seventeen race objects. Start switches on the one whose number
	/// matches the active career's CARRER_RACE, and only the time limit differs between careers.
	/// </summary>
	public GameObject RACE1;
	public GameObject RACE2;
	public GameObject RACE3;
	public GameObject RACE4;
	public GameObject RACE5;
	public GameObject RACE6;
	public GameObject RACE7;
	public GameObject RACE8;
	public GameObject RACE9;
	public GameObject RACE10;
	public GameObject RACE11;
	public GameObject RACE12;
	public GameObject RACE13;
	public GameObject RACE14;
	public GameObject RACE15;
	public GameObject RACE16;
	public GameObject RACE17;
	/// <summary>
	/// Start switches this on when any career mode static is above zero and off when all three are
	/// zero.
	/// </summary>
	public GameObject CARRER_TRACK;
	public GameObject MOBILEGUI;
	/// <summary>
	/// Shown on every finished frame until win_ok is clicked. Start swaps its sprite for
	/// win_img_rus when LANGUAGE is 1.
	/// </summary>
	public GameObject win_img;    
	public Sprite win_img_rus;
	/// <summary>
	/// After a finish, the raycast hit is compared with this object, and a click on it runs the
	/// prize logic in Update.
	/// </summary>
	public GameObject win_ok;  
	/// <summary>
	/// This field is static, so its value outlives a scene load, which is why Start sets it back to
	/// 0. Update sets it to 1 when the countdown reaches 0:00, and the timeout screen then runs.
	/// </summary>
	public static int TIME_OUT;
	/// <summary>
	/// minute and second hold the time left. Start sets them from the race table and Update counts
	/// them down. second runs from 59 toward 0 within each minute and is shown truncated to whole
	/// seconds.
	/// </summary>
	public int minute;
	public float second;
	/// <summary>
	/// Timer text. OnGUI writes the time left into it and hides it during pause, and Update hides
	/// it once the race ends by finish or by timeout.
	/// </summary>
	public GUIText RACE_TIME_GUI;
	/// <summary>
	/// Start enables this camera's GUILayer, and Update disables it when the race ends, which stops
	/// GUIText elements from being drawn through it.
	/// </summary>
	public GameObject camera;
	/// <summary>
	/// For the loading cover, OnGUI uses main when LANGUAGE is 0 and main_rus when it is 1. Any
	/// other value leaves GUI.skin as it was.
	/// </summary>
	public GUISkin main; 
	public GUISkin main_rus;
	/// <summary>
	/// Set to 1 when RELOAD is clicked, so OnGUI draws a full-screen cover while the scene reloads.
	/// Start puts it back to 0.
	/// </summary>
	private int LOADING;
	public Sprite SHOW_TIMEOUT_RUS;
	/// <summary>
	/// Timeout panel, shown alongside RELOAD and ok_exit. Start swaps its sprite for
	/// SHOW_TIMEOUT_RUS when LANGUAGE is 1.
	/// </summary>
	public GameObject SHOW_TIMEOUT;
	/// <summary>
	/// Clicking this object after a timeout loads scene 0.
	/// </summary>
	public GameObject ok_exit;
	private RaycastHit hit;
	
	
	/// <summary>
	/// Runs on each GUI event. The timer text is only touched outside the car selection screen and
	/// when one of the career mode statics is nonzero.
	/// </summary>
	void OnGUI(){
		if(CarChange.selectScreen == false){
			if(Career2.CARRER_MODE != 0 || Career.CARRER_MODE != 0 || Career3.CARRER_MODE !=0)
			{
				// The timer text is hidden during pause, and the countdown in Update is also held
				// while PAUSE.PAUSES is true.
				if(PAUSE.PAUSES == false){
					RACE_TIME_GUI.guiText.enabled = true;
				}
				else{
					RACE_TIME_GUI.guiText.enabled = false;
				}
				// The text is built from minute and the whole part of second. For example, minute
				// 2 and second 31.6 give "0:02:31", while second 5.3 takes the second branch and
				// gives "0:02:05" with a padded zero. The fixed "0:0" prefix fits the single-digit
				// minutes that the race tables set.
				if(second > 10){
					RACE_TIME_GUI.guiText.text = "0:0"+ minute +":"+ (int)second;
				}
				if(second < 10){
					RACE_TIME_GUI.guiText.text = "0:0"+ minute +":0"+ (int)second;
				}
			}
		}
		// Drawn after RELOAD is clicked: an empty box over the whole screen, using the "Box" style
		// of the skin chosen by LANGUAGE.
		if(LOADING == 1){
			if(PlayerPrefs.GetInt("LANGUAGE") == 0){
				GUI.skin = main;
			}
			if(PlayerPrefs.GetInt("LANGUAGE") == 1){
				GUI.skin = main_rus;
			}
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, "Box");
		}
	}
	
	
	/// <summary>
	/// Resets the per-scene state, then chooses the race object and the time limit from the career
	/// statics. Career uses mode 1, Career2 uses mode 2 and Career3 uses mode 3, and each block
	/// reads its own CARRER_RACE.
	/// </summary>
	void Start () {
		LOADING = 0;
		RELOAD.SetActive(false);
		camera.GetComponent<GUILayer>().enabled = true;
		if(PlayerPrefs.GetInt("LANGUAGE") == 1){
			SHOW_TIMEOUT.GetComponent<SpriteRenderer>().sprite = SHOW_TIMEOUT_RUS;
			win_img.GetComponent<SpriteRenderer>().sprite = win_img_rus;
		}
		// FINISH_LINE and TIME_OUT are static and keep their values across scene loads, so both
		// are cleared here before Update reads them. GET_MONEY is cleared so that this load can
		// pay once.
		CheckFinish.FINISH_LINE = 0;
		GET_MONEY = 0;
		TIME_OUT = 0;
		// The track is shown when any career is active and hidden when none is.
		if(Career.CARRER_MODE > 0 ||Career2.CARRER_MODE > 0 || Career3.CARRER_MODE > 0)
		{
			CARRER_TRACK.SetActive(true);  
		}
		if(Career.CARRER_MODE == 0 & Career2.CARRER_MODE == 0 & Career3.CARRER_MODE == 0)
		{
			CARRER_TRACK.SetActive(false);  
		}
		
		// The race number selects both the object and the starting time. A number outside 1 to 17
		// switches on no race and leaves minute and second at their inspector values. If more than
		// one career block matches, the later block's time wins and both race objects stay on.
		if(Career.CARRER_MODE == 1){
			
			// Starting at second 1.0 makes the display show a whole count of minutes. With minute
			// 2 and second 1.0 it shows 0:02:01. When second drops below 1, Update moves to minute
			// 1 and second 59.0, so the limit comes to about two minutes.
			if(Career.CARRER_RACE == 1){
				RACE1.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career.CARRER_RACE == 2){
				RACE2.SetActive(true);  
				minute = 2;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 3){
				RACE3.SetActive(true);  
				minute = 1;
				second = 41.0f;
			}
			if(Career.CARRER_RACE == 4){
				RACE4.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career.CARRER_RACE == 5){
				RACE5.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career.CARRER_RACE == 6){
				RACE6.SetActive(true);  
				minute = 2;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 7){
				RACE7.SetActive(true);  
				minute = 2;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 8){
				RACE8.SetActive(true);  
				minute = 2;
				second = 11.0f;
			}
			if(Career.CARRER_RACE == 9){
				RACE9.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career.CARRER_RACE == 10){
				RACE10.SetActive(true);  
				minute = 2;
				second = 41.0f;
			}
			if(Career.CARRER_RACE == 11){
				RACE11.SetActive(true);  
				minute = 3;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 12){
				RACE12.SetActive(true);  
				minute = 2;
				second = 10.0f;
			}
			if(Career.CARRER_RACE == 13){
				RACE13.SetActive(true);  
				minute = 3;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 14){
				RACE14.SetActive(true);  
				minute = 4;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 15){
				RACE15.SetActive(true);  
				minute = 3;
				second = 51.0f;
			}
			if(Career.CARRER_RACE == 16){
				RACE16.SetActive(true);  
				minute = 3;
				second = 31.0f;
			}
			if(Career.CARRER_RACE == 17){
				RACE17.SetActive(true);  
				minute = 5;
				second = 1.0f;
			}
			
		}
		
		
		
		
		

		// Second career, read when Career2.CARRER_MODE is 2. It uses the same race objects with
		// its own time limits.
		if(Career2.CARRER_MODE == 2){

			if(Career2.CARRER_RACE == 1){
				RACE1.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career2.CARRER_RACE == 2){
				RACE2.SetActive(true);  
				minute = 2;
				second = 31.0f;
			}
			if(Career2.CARRER_RACE == 3){
				RACE3.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career2.CARRER_RACE == 4){
				RACE4.SetActive(true);  
				minute = 2;
				second = 36.0f;
			}
			if(Career2.CARRER_RACE == 5){
				RACE5.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career2.CARRER_RACE == 6){
				RACE6.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career2.CARRER_RACE == 7){
				RACE7.SetActive(true);  
				minute = 2;
				second = 41.0f;
			}
			if(Career2.CARRER_RACE == 8){
				RACE8.SetActive(true);  
				minute = 2;
				second = 31.0f;
			}
			if(Career2.CARRER_RACE == 9){
				RACE9.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career2.CARRER_RACE == 10){
				RACE10.SetActive(true);  
				minute = 2;
				second = 11.0f;
			}
			if(Career2.CARRER_RACE == 11){
				RACE11.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career2.CARRER_RACE == 12){
				RACE12.SetActive(true);  
				minute = 2;
				second = 10.0f;
			}
			if(Career2.CARRER_RACE == 13){
				RACE13.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career2.CARRER_RACE == 14){
				RACE14.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career2.CARRER_RACE == 15){
				RACE15.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career2.CARRER_RACE == 16){
				RACE16.SetActive(true);  
				minute = 2;
				second = 31.0f;
			}
			if(Career2.CARRER_RACE == 17){
				RACE17.SetActive(true);  
				minute = 2;
				second = 51.0f;
			}
		}






		// Third career, read when Career3.CARRER_MODE is 3, with its own time limits.
		if(Career3.CARRER_MODE == 3){
			
			if(Career3.CARRER_RACE == 1){
				RACE1.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career3.CARRER_RACE == 2){
				RACE2.SetActive(true);  
				minute = 1;
				second = 21.0f;
			}
			if(Career3.CARRER_RACE == 3){
				RACE3.SetActive(true);  
				minute = 1;
				second = 41.0f;
			}
			if(Career3.CARRER_RACE == 4){
				RACE4.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career3.CARRER_RACE == 5){
				RACE5.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career3.CARRER_RACE == 6){
				RACE6.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career3.CARRER_RACE == 7){
				RACE7.SetActive(true);  
				minute = 2;
				second = 21.0f;
			}
			if(Career3.CARRER_RACE == 8){
				RACE8.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career3.CARRER_RACE == 9){
				RACE9.SetActive(true);  
				minute = 1;
				second = 51.0f;
			}
			if(Career3.CARRER_RACE == 10){
				RACE10.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career3.CARRER_RACE == 11){
				RACE11.SetActive(true);  
				minute = 1;
				second = 51.0f;
			}
			if(Career3.CARRER_RACE == 12){
				RACE12.SetActive(true);  
				minute = 1;
				second = 51.0f;
			}
			if(Career3.CARRER_RACE == 13){
				RACE13.SetActive(true);  
				minute = 2;
				second = 1.0f;
			}
			if(Career3.CARRER_RACE == 14){
				RACE14.SetActive(true);  
				minute = 2;
				second = 11.0f;
			}
			if(Career3.CARRER_RACE == 15){
				RACE15.SetActive(true);  
				minute = 2;
				second = 11.0f;
			}
			if(Career3.CARRER_RACE == 16){
				RACE16.SetActive(true);  
				minute = 1;
				second = 21.0f;
			}
			if(Career3.CARRER_RACE == 17){
				RACE17.SetActive(true);  
				minute = 2;
				second = 11.0f;
			}
		}
		
	}
	
	/// <summary>
	/// Three blocks run each frame in this order: the finish screen with its prize click, the
	/// timeout screen with its two buttons, and then the countdown. The first two blocks end the
	/// frame early with return once a click on one of their objects is handled.
	/// </summary>
	void Update () {
		// The finish screen needs TIME_OUT to be 0, so a timeout that lands first keeps the win
		// from being handled.
		if(CheckFinish.FINISH_LINE == 1){
			if(TIME_OUT ==0 & (Career.CARRER_MODE >0 || Career2.CARRER_MODE > 0 || Career3.CARRER_MODE > 0)){
				// On each frame after the finish, this hides the GUILayer, the mobile controls and
				// the timer text, sets canControls to 1 and sets the camera view to 1.
				camera.GetComponent<GUILayer>().enabled = false;
				MOBILEGUI.SetActive(false);
				CarControllerV2.canControls = 1;
				RACE_TIME_GUI.GetComponent<GUIText>().enabled = false;
				SmenaKamera.VIEW = 1;
				// A click is tested with a ray from the main camera through the mouse position,
				// and only the nearest collider hit counts.
				if(Input.GetMouseButtonUp(0))
				{
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast (ray, out hit)) {
						{						
							if(hit.collider.gameObject == win_ok)
							{
								// If more than one mode static is set, the first of these three
								// branches to act sets GET_MONEY, and the later branches then do
								// nothing.
								if(Career.CARRER_MODE == 1){
									// The prize and the unlock step come from the saved progress
									// value, and only the next race to unlock earns them. For
									// example, with CARRER at 3 a win of race 4 adds 1500 and sets
									// CARRER to 4. Any other race, such as a replay or one after
									// all 17 are won, pays nothing and goes back to "Career".
									if(Career.CARRER_RACE != PlayerPrefs.GetInt("CARRER")+1 & GET_MONEY == 0){
										GET_MONEY = 1;
										Application.LoadLevel("Career");
									}
									// Each step sets GET_MONEY before it writes CARRER, and every
									// test checks GET_MONEY. Without that check, the raised CARRER
									// would match the next test in the same pass and pay again,
									// climbing the whole table on a single click.
									if(PlayerPrefs.GetInt("CARRER") == 0 & GET_MONEY == 0){
										GET_MONEY = 1;
										// The prize is added to the saved MONEY value. With MONEY
										// at 200, this first win saves 700 and sets CARRER to 1.
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+500));
										PlayerPrefs.SetInt("CARRER", 1);
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 1 & GET_MONEY == 0){
										GET_MONEY = 1;
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+1000));
										PlayerPrefs.SetInt("CARRER", 2);
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 2 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 3);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+1200));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 3 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 4);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+1500));
										Application.LoadLevel("Career");   
										
									}						
									if(PlayerPrefs.GetInt("CARRER") == 4 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 5);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+2000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 5 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 6);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+2500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 6 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 7);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+2800));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 7 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 8);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+3000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 8 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 9);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+3500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 9 & GET_MONEY == 0){
										GET_MONEY = 1;					
										PlayerPrefs.SetInt("CARRER", 10);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+3800));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER") == 10 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 11);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+4000));
										Application.LoadLevel("Career");   
									}
									
									if(PlayerPrefs.GetInt("CARRER") == 11 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 12);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+4500));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER") == 12 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 13);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+5000));
										Application.LoadLevel("Career");   
										
									}						
									if(PlayerPrefs.GetInt("CARRER") == 13 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 14);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+5500));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER") == 14 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 15);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+6000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER") == 15 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER", 16);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+6500));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER") == 16 & GET_MONEY == 0){
										GET_MONEY = 1;									
										// Highest step: CARRER goes from 16 to 17 with a prize of
										// 10000. No later test exists for 17, so no further step
										// can match.
										PlayerPrefs.SetInt("CARRER", 17);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+10000));
										Application.LoadLevel("Career");   
									}						
								}
								// This branch and the one below are chosen by Career2.CARRER_MODE
								// and Career3.CARRER_MODE. Their keys are CARRER2 and CARRER3.
								if(Career2.CARRER_MODE == 2){
									// With CARRER2 at 4, only race 5 passes this test. The later
									// step then pays 5500 and moves CARRER2 to 5.
									if(Career2.CARRER_RACE != PlayerPrefs.GetInt("CARRER2")+1 & GET_MONEY == 0){
										GET_MONEY = 1;
										Application.LoadLevel("Career");
									}
									// Prizes in this career start at 3500 and rise to 13000 for
									// the last step.
									if(PlayerPrefs.GetInt("CARRER2") == 0 & GET_MONEY == 0){
										GET_MONEY = 1;
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+3500));
										PlayerPrefs.SetInt("CARRER2", 1);
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 1 & GET_MONEY == 0){
										GET_MONEY = 1;
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+4000));
										PlayerPrefs.SetInt("CARRER2", 2);
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 2 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 3);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+4500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 3 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 4);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+5000));
										Application.LoadLevel("Career");   
										
									}						
									if(PlayerPrefs.GetInt("CARRER2") == 4 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 5);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+5500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 5 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 6);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+6000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 6 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 7);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+6500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 7 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 8);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+7000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 8 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 9);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+8000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 9 & GET_MONEY == 0){
										GET_MONEY = 1;					
										PlayerPrefs.SetInt("CARRER2", 10);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+8500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER2") == 10 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 11);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+9000));
										Application.LoadLevel("Career");   
									}
									
									if(PlayerPrefs.GetInt("CARRER2") == 11 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 12);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+9500));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER2") == 12 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 13);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+10000));
										Application.LoadLevel("Career");   
										
									}						
									if(PlayerPrefs.GetInt("CARRER2") == 13 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 14);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+11000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER2") == 14 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 15);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+12000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER2") == 15 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 16);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+12500));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER2") == 16 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER2", 17);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+13000));
										Application.LoadLevel("Career");   
									}						
								}
								if(Career3.CARRER_MODE == 3){
									if(Career3.CARRER_RACE != PlayerPrefs.GetInt("CARRER3")+1 & GET_MONEY == 0){
										GET_MONEY = 1;
										Application.LoadLevel("Career");
									}
									// Prizes in this career run from 5000 for the first win to
									// 20000 for the seventeenth.
									if(PlayerPrefs.GetInt("CARRER3") == 0 & GET_MONEY == 0){
										GET_MONEY = 1;
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+5000));
										PlayerPrefs.SetInt("CARRER3", 1);
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 1 & GET_MONEY == 0){
										GET_MONEY = 1;
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+5500));
										PlayerPrefs.SetInt("CARRER3", 2);
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 2 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 3);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+6000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 3 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 4);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+6500));
										Application.LoadLevel("Career");   
										
									}						
									if(PlayerPrefs.GetInt("CARRER3") == 4 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 5);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+7000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 5 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 6);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+8500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 6 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 7);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+9500));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 7 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 8);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+10000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 8 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 9);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+12000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 9 & GET_MONEY == 0){
										GET_MONEY = 1;					
										PlayerPrefs.SetInt("CARRER3", 10);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+13000));
										Application.LoadLevel("Career");   
									}
									if(PlayerPrefs.GetInt("CARRER3") == 10 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 11);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+14000));
										Application.LoadLevel("Career");   
									}
									
									if(PlayerPrefs.GetInt("CARRER3") == 11 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 12);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+15000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER3") == 12 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 13);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+16000));
										Application.LoadLevel("Career");   
										
									}						
									if(PlayerPrefs.GetInt("CARRER3") == 13 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 14);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+17000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER3") == 14 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 15);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+18000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER3") == 15 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 16);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+19000));
										Application.LoadLevel("Career");   
									}						
									if(PlayerPrefs.GetInt("CARRER3") == 16 & GET_MONEY == 0){
										GET_MONEY = 1;									
										PlayerPrefs.SetInt("CARRER3", 17);
										PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY")+20000));
										Application.LoadLevel("Career");   
									}						
								}
								// Ends the frame after a win_ok click, so win_img is not set again
								// below. A later click in the same scene finds GET_MONEY already 1
								// and pays nothing.
								return;
							}
						}
					}	
				}
				// Reached on every finished frame where win_ok was not clicked, so the win image
				// stays on.
				win_img.SetActive(true);
			}
		}
		
		// Timeout screen. It runs each frame while TIME_OUT is 1 and the finish line has not been
		// reached.
		if(TIME_OUT == 1 & CheckFinish.FINISH_LINE == 0){		
			RELOAD.SetActive(true);
			if(Input.GetMouseButtonUp(0))
			{
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					{						
						// RELOAD gets its own raycast before the panel setup below, so a click on
						// it returns before ok_exit is checked.
						if(hit.collider.gameObject == RELOAD)
						{
							// LOADING switches on the cover that OnGUI draws.
							LOADING = 1;
							// Reloads the running scene by its build index. Only indexes 1, 2 and
							// 3 are handled.
							if (Application.loadedLevel == 1){		
								Application.LoadLevel (1);  
							}
							if (Application.loadedLevel == 2){		
								Application.LoadLevel (2);  
							}
							if (Application.loadedLevel == 3){		
								Application.LoadLevel (3);  
							}
							return;
						}
					}
				}
			}
			// The same controls are hidden as after a finish, and the timeout panel is shown.
			camera.GetComponent<GUILayer>().enabled = false;
			MOBILEGUI.SetActive(false);
			CarControllerV2.canControls = 1;
			RACE_TIME_GUI.GetComponent<GUIText>().enabled = false;
			SHOW_TIMEOUT.SetActive(true);		
			// A second raycast for the same click, this time tested against ok_exit.
			if(Input.GetMouseButtonUp(0))
			{
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					{						
						if(hit.collider.gameObject == ok_exit)
						{
							 Application.LoadLevel (0); 
							 return;
						}
					}
				}
			}
			// Set on every frame so that the car stays at speed 0 while the timeout screen is up.
			SmenaKamera.VIEW = 1;
			CarControllerV2.Speed = 0;
		}
		// The countdown runs only while racing: off the selection screen, before the finish,
		// unpaused and in a career. Once FINISH_LINE is 1, the time left stops changing.
		if(CarChange.selectScreen == false  & CheckFinish.FINISH_LINE == 0 & PAUSE.PAUSES == false & (Career.CARRER_MODE > 0 || Career2.CARRER_MODE > 0 || Career3.CARRER_MODE > 0)){
			// The minute rollover happens before the subtraction. With minute 1 and second 0.98,
			// minute becomes 0 and second becomes 59.0, and then deltaTime is taken off.
			if(second < 1 & minute > 0){
				minute --;
				second = 59.0f;
			}
			// second is only checked to be above zero before the subtraction, so it can end a
			// frame below zero by part of one frame's deltaTime.
			if(second > 0 & CarChange.selectScreen == false){
				second -= Time.deltaTime;
			}
			// At 0 minutes with under one second left, TIME_OUT becomes 1. It stays 1 until Start
			// clears it on the next load, so the timeout block keeps running each frame.
			if(minute == 0 & second < 1){
				TIME_OUT = 1;
			}
		}
	}
}
