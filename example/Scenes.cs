using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// The build settings and the scenes, built in code with the objects and serialized fields that
/// their scripts need, as the scene files would hold them.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.Scenes.Clear();
		Host.Scenes.Add(Scene("Splash", Splash));
		Host.Scenes.Add(Scene("Menu", Menu));
		Host.Scenes.Add(Scene("TrackSelection", TractorSelection));
		Host.Scenes.Add(Scene("LevelSelection", LevelSelection));
		for (int n = 1; n <= 30; n++)
			Host.Scenes.Add(Scene("Level" + n, Level));
	}

	static KeyValuePair<string, Action> Scene(string name, Action build)
	{
		return new KeyValuePair<string, Action>(name, build);
	}

	static void Splash()
	{
		new GameObject("Splash").AddComponent<NewBehaviourScript>();
	}

	static void Menu()
	{
		GameObject canvas = new GameObject("Canvas");
		StartScene start = new GameObject("StartScene").AddComponent<StartScene>();
		ButtonOn("Play", canvas, start.play);
		Button sound = ButtonOn("Sound", canvas, start.SoundSSetting);
		GameObject quit = Make("QuitPanel", canvas);
		quit.SetActive(false);
		ButtonOn("Yes", quit, start.yes);
		ButtonOn("No", quit, start.no);
		Set(start, "quitepanel", quit, "soundon", Named<Sprite>("sound_on"), "soundoff", Named<Sprite>("sound_off"), "soundbtn", sound);
	}

	static void TractorSelection()
	{
		GameObject cam = new GameObject("MainCamera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 2, -10);
		GameObject[] tractors = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			tractors[i] = new GameObject("Tractor" + (i + 1));
			tractors[i].transform.position = new Vector3(i * 10, 0, 0);
			tractors[i].SetActive(i == 0);
		}
		GameObject canvas = new GameObject("Canvas");
		Slider[] power = new Slider[3];
		Text[] powerText = new Text[3];
		for (int i = 0; i < 3; i++)
		{
			power[i] = Make("Slider" + (i + 1), canvas).AddComponent<Slider>();
			powerText[i] = Make("SliderText" + (i + 1), canvas).AddComponent<Text>();
		}
		GameObject locked = Make("Locked", canvas);
		locked.AddComponent<Image>().sprite = Named<Sprite>("lock");
		TrackSelection selection = new GameObject("TrackSelection").AddComponent<TrackSelection>();
		ButtonOn("Left", canvas, selection.Leftbtn);
		ButtonOn("Right", canvas, selection.Rightbtn);
		ButtonOn("Back", canvas, selection.back);
		Button play = ButtonOn("Play", canvas, selection.PlayBtn);
		Set(selection, "tractor", tractors, "cam", cam.transform, "xpos", new float[] { 0, 10, 20 },
			"Lockedimage", locked, "Playbutton", play.gameObject,
			"Infotext", Make("Info", canvas).AddComponent<Text>(), "TotalCointext", Make("Coins", canvas).AddComponent<Text>(),
			"power", power, "PowerText", powerText);
	}

	static void LevelSelection()
	{
		GameObject canvas = new GameObject("Canvas");
		GameObject loading = Make("Loading", canvas);
		loading.SetActive(false);
		LevelBtn levels = new GameObject("LevelBtn").AddComponent<LevelBtn>();
		Set(levels, "loading", loading);
		Set(new GameObject("LevelsManager").AddComponent<LevelsManager>(), "menuSkin", Skin("levels", 25), "progressBar", Named<Texture2D>("progress"));
		Sprite lockedSprite = Named<Sprite>("level_locked");
		for (int n = 1; n <= 30; n++)
		{
			// Each level button passes its scene's build index.
			int buildIndex = n + 3;
			Button button = ButtonOn("Level" + n, canvas, delegate { levels.LevelSelctBtn(buildIndex); });
			button.GetComponent<Image>().sprite = Named<Sprite>("level");
			Set(button.gameObject.AddComponent<Locking>(), "LevelNumber", buildIndex, "Locked", lockedSprite);
		}
		ButtonOn("Back", canvas, levels.back);
	}

	static void Level()
	{
		GameObject tractor = new GameObject("Tractor");
		CarController car = tractor.AddComponent<CarController>();
		Set(tractor.AddComponent<CarUserController>(), "transmission_switich_sound", Named<AudioClip>("gear"));
		tractor.AddComponent<AudioSource>();
		tractor.AddComponent<BoxCollider>().size = new Vector3(2, 2, 5);
		tractor.AddComponent<Rigidbody>();
		MeshRenderer body = Make("Body", tractor).AddComponent<MeshRenderer>();
		GameObject wheel = Make("FrontWheel", tractor);
		wheel.transform.localPosition = new Vector3(1, 0.5f, 1.5f);
		Set(Make("Mudguard", tractor).AddComponent<Mudguard>(), "carController", car);
		Set(Make("Suspension", tractor).AddComponent<Suspension>(), "wheel", wheel);
		GameObject hitch = Make("Hitch", tractor);
		hitch.transform.localPosition = new Vector3(0, 0, -3);

		GameObject trailer = new GameObject("Trailer");
		trailer.transform.position = new Vector3(0, 0, -15);
		trailer.AddComponent<ConfigurableJoint>();
		SphereCollider sphere = trailer.AddComponent<SphereCollider>();
		sphere.enabled = false;
		trailer.AddComponent<MeshRenderer>();
		Set(trailer.AddComponent<addMaterial>(), "t1", Named<Material>("trailer1"), "t2", Named<Material>("trailer2"), "t3", Named<Material>("trailer3"));
		Set(trailer.AddComponent<childmaker>(), "b", sphere, "r", trailer.AddComponent<Rigidbody>(),
			"TargetPoint", hitch.transform, "TargetVehicle", tractor.transform, "requiredDistacne", 3f, "gameSkin", Skin("game", 8));
		new GameObject("Arrow").AddComponent<Destroyit>();

		GameObject parking = new GameObject("ParkingPoint");
		parking.transform.position = new Vector3(20, 0, 30);
		parking.AddComponent<BoxCollider>().isTrigger = true;
		parking.AddComponent<Parking_Point>();
		GameObject wall = new GameObject("Wall");
		wall.transform.position = new Vector3(-10, 0, 0);
		wall.AddComponent<BoxCollider>();
		wall.AddComponent<WallCollider>();
		GameObject mission = new GameObject("Mission");
		Set(mission.AddComponent<Mission_Status>(), "MissionTime", 60f, "vehicel", tractor);
		mission.AddComponent<AudioSource>();

		GameObject canvas = new GameObject("Canvas");
		GameObject hud = Make("HUD", canvas);
		GameObject life = Make("Life", hud);
		life.AddComponent<Text>();
		life.AddComponent<LifeController>();
		GameObject timer = Make("Timer", hud);
		timer.AddComponent<Text>();
		Set(timer.AddComponent<CarGUI>(), "timeLeft", 60f);
		timer.AddComponent<GUIText>();
		Set(timer.AddComponent<bg_music>(), "timeLeft", 60f);
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		ButtonOn("Pause", hud, manager.Pause).onClick.AddListener(mission.GetComponent<Mission_Status>().pausedADS);
		GameObject pausePanel = Panel("PausePanel", canvas);
		ButtonOn("Resume", pausePanel, manager.Resume);
		ButtonOn("Restart", pausePanel, manager.Restart);
		ButtonOn("MainMenu", pausePanel, manager.MainMenuBtn);
		GameObject winPanel = Panel("WinPanel", canvas);
		ButtonOn("Next", winPanel, manager.NextBtn);
		ButtonOn("MainMenu", winPanel, manager.MainMenuBtn);
		GameObject losePanel = Panel("LosePanel", canvas);
		ButtonOn("Restart", losePanel, manager.Restart);
		ButtonOn("MainMenu", losePanel, manager.MainMenuBtn);
		Set(manager, "pausepanel", pausePanel, "winpanel", winPanel, "losepanel", losePanel, "otherobj", new GameObject[] { hud },
			"newmat", new Material[] { Named<Material>("tractor1"), Named<Material>("tractor2"), Named<Material>("tractor3") },
			"truck", new MeshRenderer[] { body });

		GameObject clouds = new GameObject("Clouds");
		clouds.AddComponent<ParticleSystem>();
		Set(clouds.AddComponent<Clouds>(), "density", 0.5f);
		BoxCollider sky = clouds.GetComponent<BoxCollider>();
		sky.center = new Vector3(0, 500, 0);
		sky.size = new Vector3(4000, 400, 4000);
	}

	static GameObject Make(string name, GameObject parent)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g;
	}

	static GameObject Panel(string name, GameObject parent)
	{
		GameObject panel = Make(name, parent);
		panel.SetActive(false);
		return panel;
	}

	static Button ButtonOn(string name, GameObject parent, UnityAction click)
	{
		GameObject g = Make(name, parent);
		g.AddComponent<Image>().sprite = Named<Sprite>(name);
		Button button = g.AddComponent<Button>();
		button.onClick.AddListener(click);
		return button;
	}

	static T Named<T>(string name) where T : UnityEngine.Object, new()
	{
		T asset = new T();
		asset.name = name;
		return asset;
	}

	static GUISkin Skin(string name, int styles)
	{
		GUISkin skin = Named<GUISkin>(name);
		skin.customStyles = new GUIStyle[styles];
		for (int i = 0; i < styles; i++)
			skin.customStyles[i] = new GUIStyle { name = name + i };
		return skin;
	}

	// Sets serialized fields from name and value pairs.
	static void Set(UnityEngine.Object target, params object[] fields)
	{
		for (int i = 0; i < fields.Length; i += 2)
			Host.Set(target, (string)fields[i], fields[i + 1]);
	}
}
