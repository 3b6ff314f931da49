// The engine's part for the scripts in src/: loads a scene by building the objects that a script's
// public fields name, starts its scripts, runs frames and delivers clicks and trigger entries.
using System.Collections.Generic;
using UnityEngine;

public class Scene
{
	private readonly List<GameObject> hosts = new List<GameObject>();
	private int buttons;
	public readonly GameObject player = new GameObject { tag = "Player" };

	public Scene(int level)
	{
		Application.loadedLevel = level;
		Application.requestedLevel = null;
		Time.time = 0;
		player.AddComponent<Collider>();
	}

	/// <summary>The career menus' choice: mode 1, 2 or 3 (0 for none) and the race.</summary>
	public static void ChooseCareer(int mode, int race)
	{
		Career.CARRER_MODE = mode == 1 ? 1 : 0;
		Career2.CARRER_MODE = mode == 2 ? 2 : 0;
		Career3.CARRER_MODE = mode == 3 ? 3 : 0;
		Career.CARRER_RACE = Career2.CARRER_RACE = Career3.CARRER_RACE = race;
	}

	public T Add<T>() where T : MonoBehaviour, new()
	{
		GameObject host = new GameObject();
		hosts.Add(host);
		return host.AddComponent<T>();
	}

	public CARRER_MODE CareerRace()
	{
		CARRER_MODE race = Add<CARRER_MODE>();
		for (int i = 1; i <= 17; i++)
		{
			typeof(CARRER_MODE).GetField("RACE" + i).SetValue(race, Hidden());
		}
		race.CARRER_TRACK = new GameObject();
		race.MOBILEGUI = new GameObject();
		race.RACE_TIME_GUI = new GameObject().AddComponent<GUIText>();
		race.camera = MainCamera();
		race.main = new GUISkin { name = "main" };
		race.main_rus = new GUISkin { name = "main_rus" };
		race.win_img = Panel("win");
		race.win_img_rus = new Sprite { name = "win_rus" };
		race.SHOW_TIMEOUT = Panel("timeout");
		race.SHOW_TIMEOUT_RUS = new Sprite { name = "timeout_rus" };
		race.win_ok = Button();
		race.RELOAD = Button();
		race.ok_exit = Button();
		return race;
	}

	public TAKSIST Taxi()
	{
		TAKSIST taxi = Add<TAKSIST>();
		taxi.camera = MainCamera();
		taxi.main = new GUISkin { name = "main" };
		taxi.main_rus = new GUISkin { name = "main_rus" };
		taxi.SOUND = Hidden();
		taxi.DANGER1 = new GameObject();
		taxi.DANGER2 = new GameObject();
		taxi.DANGER3 = new GameObject();
		taxi.win_img = Panel("win");
		taxi.win_img_rus = new Sprite { name = "win_rus" };
		taxi.win_failed = Panel("failed");
		taxi.failed_img_rus = new Sprite { name = "failed_rus" };
		taxi.win_ok = Button();
		taxi.RELOAD = Button();
		taxi.failed_ok = Button();
		return taxi;
	}

	private static GameObject Hidden()
	{
		GameObject hidden = new GameObject();
		hidden.SetActive(false);
		return hidden;
	}

	private static GameObject Panel(string sprite)
	{
		GameObject panel = Hidden();
		panel.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
		return panel;
	}

	/// <summary>A button, its collider laid in the next 100-pixel square along the screen's foot.</summary>
	private GameObject Button()
	{
		GameObject button = new GameObject();
		button.AddComponent<Collider>().screenRect = new Rect(100 * buttons++, 0, 100, 100);
		return button;
	}

	private static GameObject MainCamera()
	{
		GameObject camera = new GameObject { tag = "MainCamera" };
		camera.AddComponent<GUILayer>();
		Camera.main = camera.AddComponent<Camera>();
		return camera;
	}

	public void Start()
	{
		foreach (GameObject host in hosts) { host.SendMessage("Start"); }
	}

	/// <summary>One frame: the time moves on, then every script's Update, then every OnGUI.</summary>
	public void Frame(float deltaTime = 0.02f)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (GameObject host in hosts) { host.SendMessage("Update"); }
		foreach (GameObject host in hosts) { host.SendMessage("OnGUI"); }
		Input.buttonUp = -1;
	}

	/// <summary>A frame in which the left button is released over the middle of that button.</summary>
	public void Click(GameObject button)
	{
		Rect place = button.GetComponent<Collider>().screenRect;
		Input.mousePosition = new Vector3(place.x + place.width / 2, place.y + place.height / 2, 0);
		Input.buttonUp = 0;
		Frame();
	}

	public void Enter(MonoBehaviour trigger)
	{
		trigger.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
	}
}
