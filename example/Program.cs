// The start: runs each job's scripts as the engine would and prints what they show and store.
// Arguments: career mode, race and LANGUAGE of the won race (1 1 0 when absent); the race is the
// next one to unlock, so its saved progress step is one below it.
using System;
using UnityEngine;

int mode = args.Length > 0 ? int.Parse(args[0]) : 1;
int raceNumber = args.Length > 1 ? int.Parse(args[1]) : 1;
PlayerPrefs.SetInt("LANGUAGE", args.Length > 2 ? int.Parse(args[2]) : 0);
// Mode 1 saves under "CARRER" and the others add their number, so mode 2 reads and writes
// "CARRER2".
string key = mode == 1 ? "CARRER" : "CARRER" + mode;
// With the defaults the key holds 0, so race 1 is the one whose win counts as the next step.
PlayerPrefs.SetInt(key, raceNumber - 1);

Console.WriteLine($"-- a career race won: mode {mode}, race {raceNumber}, LANGUAGE {PlayerPrefs.GetInt("LANGUAGE")}");
// The choice goes into the static Career, Career2 and Career3 fields before any script of the
// scene is started.
Scene.ChooseCareer(mode, raceNumber);
// A new Scene sets loadedLevel to 1 and clears requestedLevel and Time.time, so an earlier run
// leaves no requested scene behind.
Scene scene = new Scene(1);
CARRER_MODE race = scene.CareerRace();
// The finish trigger lives on its own host; Enter later hands it the player's collider, tagged
// "Player".
CheckFinish finish = scene.Add<CheckFinish>();
scene.Start();
string opened = "none";
for (int i = 1; i <= 17; i++)
{
	if (((GameObject)typeof(CARRER_MODE).GetField("RACE" + i).GetValue(race)).activeSelf) { opened = "RACE" + i; }
}
Console.WriteLine($"career track shown: {race.CARRER_TRACK.activeSelf}; opens {opened}; time limit {race.minute}:{race.second:00}");
// One 0.02 s frame runs Update and OnGUI, so the clock text is written before it is read.
scene.Frame();
Console.WriteLine($"clock: {race.RACE_TIME_GUI.text}");
for (int i = 0; i < 100; i++) { scene.Frame(0.1f); }
Console.WriteLine($"after 10 s the clock shows {race.RACE_TIME_GUI.text}");
scene.Enter(finish);
// Entering only sets CheckFinish.FINISH_LINE; this frame is where the race script's Update and
// OnGUI get to see it.
scene.Frame();
Console.WriteLine($"finish line crossed: win panel shown {race.win_img.activeSelf}, sprite {race.win_img.GetComponent<SpriteRenderer>().sprite.name}");
// Click puts the mouse in the middle of win_ok's square, the first of this scene's buttons (x 0 to
// 100), and releases the left button for one frame.
scene.Click(race.win_ok);
Console.WriteLine($"win_ok clicked: MONEY {PlayerPrefs.GetInt("MONEY")}, {key} {PlayerPrefs.GetInt(key)}, loads scene {Application.requestedLevel ?? "none"}");

Console.WriteLine("-- a career race that times out (mode 1, race 3)");
Scene.ChooseCareer(1, 3);
for (int run = 1; run <= 2; run++)
{
	// Physics keeps the colliders of earlier scenes, but Raycast searches newest first, so this
	// scene's buttons win where squares are shared.
	scene = new Scene(2);
	race = scene.CareerRace();
	scene.Start();
	int frames = 0;
	// Whole-second frames until the script flags a time-out; frames ends as the count of frames
	// run, or 1001 if the cap of 1000 is hit.
	while (CARRER_MODE.TIME_OUT == 0 && frames++ < 1000) { scene.Frame(1f); }
	scene.Frame();
	// The clock counts as shown only while both the GUIText and the camera's GUILayer are enabled.
	bool clockShown = race.RACE_TIME_GUI.enabled && race.camera.GetComponent<GUILayer>().enabled;
	Console.WriteLine($"time out after {frames} s: time-out panel {race.SHOW_TIMEOUT.activeSelf}, RELOAD {race.RELOAD.activeSelf}, mobile controls {race.MOBILEGUI.activeSelf}, clock shown {clockShown}, Speed {CarControllerV2.Speed}");
	scene.Click(run == 1 ? race.RELOAD : race.ok_exit);
	Console.WriteLine($"{(run == 1 ? "RELOAD" : "ok_exit")} clicked: loads scene {Application.requestedLevel}{(run == 1 ? ", under the loading cover in skin " + GUI.skin.name : "")}");
}

Console.WriteLine("-- the taxi job failing (damage on, Speed 60)");
DAMAGE.DAMAGES = 1;
CarControllerV2.Speed = 60;
scene = new Scene(3);
TAKSIST taxi = scene.Taxi();
park_check1 pickUp = scene.Add<park_check1>();
scene.Add<park_check2>();
scene.Start();
scene.Enter(pickUp);
int bars = 0;
// Default 0.02 s frames until TAKSI_FAILED turns 1, with a cap so the loop ends even if it never
// does.
for (int frame = 1; TAKSIST.TAKSI_FAILED == 0 && frame < 100000; frame++)
{
	scene.Frame();
	int shown = (taxi.DANGER1.activeSelf ? 1 : 0) + (taxi.DANGER2.activeSelf ? 1 : 0) + (taxi.DANGER3.activeSelf ? 1 : 0);
	// Prints only when the number of active danger bars changes, and on the failing frame.
	if (shown != bars || TAKSIST.TAKSI_FAILED == 1) { Console.WriteLine($"frame {frame}: danger bars {shown}, failed {TAKSIST.TAKSI_FAILED}"); }
	bars = shown;
}
scene.Frame();
Console.WriteLine($"failed panel shown {taxi.win_failed.activeSelf}, RELOAD {taxi.RELOAD.activeSelf}");
scene.Click(taxi.failed_ok);
Console.WriteLine($"failed_ok clicked: loads scene {Application.requestedLevel}");

Console.WriteLine("-- the taxi job delivered");
// DAMAGE.DAMAGES stays 1; Speed 30 is under the 39 at which JobTests expects danger bars to rise.
CarControllerV2.Speed = 30;
scene = new Scene(3);
taxi = scene.Taxi();
pickUp = scene.Add<park_check1>();
park_check2 dropOff = scene.Add<park_check2>();
scene.Start();
scene.Enter(pickUp);
scene.Frame();
scene.Enter(dropOff);
scene.Frame();
int money = PlayerPrefs.GetInt("MONEY");
Console.WriteLine($"dropped off: win panel shown {taxi.win_img.activeSelf}, SOUND {taxi.SOUND.activeSelf}");
scene.Click(taxi.win_ok);
Console.WriteLine($"win_ok clicked: MONEY {money} -> {PlayerPrefs.GetInt("MONEY")}, MONEY_ADDS {TAKSIST.MONEY_ADDS}, loads scene {Application.requestedLevel}");

Console.WriteLine("-- the parking finish (PARKOVKA_MODES 1)");
PARKOVKA_MODE.PARKOVKA_MODES = 1;
scene = new Scene(4);
park_check park = scene.Add<park_check>();
scene.Start();
Console.WriteLine($"FINISH_PARK at start {park_check.FINISH_PARK}");
scene.Enter(park);
Console.WriteLine($"player entered: FINISH_PARK {park_check.FINISH_PARK}");

Console.WriteLine("-- the cabin camera");
for (int select = 1; select >= 0; select--)
{
	Menu.TIME_REALITME_SELECT = select;
	scene = new Scene(4);
	kabina_realtime cabin = scene.Add<kabina_realtime>();
	// The camera sits on the cabin's own host and is added before Start runs.
	Camera camera = cabin.gameObject.AddComponent<Camera>();
	scene.Start();
	Console.WriteLine($"TIME_REALITME_SELECT {select}: {camera.clearFlags}, far plane {camera.farClipPlane}");
}

Console.WriteLine("-- the border scrolling");
scene = new Scene(4);
granica_move1 border = scene.Add<granica_move1>();
border.OBJECT = new Material();
scene.Start();
for (int i = 0; i < 4; i++)
{
	scene.Frame(0.5f);
	Console.WriteLine($"Time.time {Time.time}: _MainTex offset {border.OBJECT.GetTextureOffset("_MainTex").x}");
}
