// The host, in Unity's place: it builds each scene as the inspector would, starts at "MainMenu"
// and runs frames from commands typed on standard input, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The next free cell of the 1280x800 design for a Rect field of the scene being built.
	/// </summary>
	static int cell;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Do(line))
		{
		}
	}

	/// <summary>
	/// A fresh start: empty PlayerPrefs and input, a 1280x800 screen, then "MainMenu" and its
	/// first frame.
	/// </summary>
	public static void Start()
	{
		Scene("MainMenu", MainMenu);
		Scene("StartMenu", () => Script<MainMenuGUI>(Add("startMenu")));
		Scene("LevelScene", LevelScene);
		Scene("scene2", Scene2);
		PlayerPrefs.DeleteAll();
		Input.held.Clear();
		Input.axes.Clear();
		Screen.width = 1280;
		Screen.height = 800;
		Time.timeScale = 1;
		Engine.quit = false;
		Do("scene MainMenu");
	}

	/// <summary>
	/// Runs one typed command; false after "quit" or once the game has quit.
	/// </summary>
	public static bool Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "":
					break;
				case "quit":
					return false;
				case "click":
					Click(w[1]);
					break;
				case "key":
					Input.down.Add(w[1]);
					Engine.Frame();
					break;
				case "hold":
					Input.held.Add(w[1]);
					Input.down.Add(w[1]);
					break;
				case "release":
					Input.held.Remove(w[1]);
					break;
				case "axis":
					Input.axes[w[1]] = float.Parse(w[2], CultureInfo.InvariantCulture);
					break;
				case "frames":
					for (int n = int.Parse(w[1]); n > 0 && !Engine.quit; n--)
						Engine.Frame();
					break;
				case "hit":
					GameObject a = Find(w[1]), b = Find(w[2]);
					if (a && b)
						Engine.Send(a, "OnCollisionEnter", new Collision(b));
					break;
				case "screen":
					Screen.width = int.Parse(w[1]);
					Screen.height = int.Parse(w[2]);
					break;
				case "scene":
					if (!Engine.scenes.ContainsKey(w[1]))
					{
						Console.WriteLine("no scene " + w[1]);
						break;
					}
					Engine.Load(w[1]);
					Engine.Frame();
					break;
				case "show":
					Console.WriteLine(Engine.scene + " timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
					foreach (var pref in PlayerPrefs.values)
						Console.WriteLine("pref " + pref.Key + " " + pref.Value);
					foreach (var d in GUI.drawn)
						Console.WriteLine(d.kind + " " + d.style.name + " \"" + d.text + "\" " + d.screen);
					break;
				case "where":
					foreach (GameObject g in w.Skip(1).Select(Find).Where(g => g))
					{
						AudioSource audio = g.GetComponent<AudioSource>();
						Console.WriteLine(g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position + " euler " + g.transform.eulerAngles
							+ (audio == null ? "" : audio.isPlaying ? " audio playing" : " audio paused"));
					}
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine("incomplete command: " + line);
		}
		return !Engine.quit;
	}

	/// <summary>
	/// Clicks the middle of the first button drawn last frame with that style, then runs a frame.
	/// </summary>
	static void Click(string style)
	{
		var button = GUI.drawn.FirstOrDefault(d => d.kind == "Button" && d.style.name == style);
		if (button.style == null)
		{
			Console.WriteLine("no button " + style);
			return;
		}
		GUI.click = new Vector3(button.screen.x + button.screen.width / 2, button.screen.y + button.screen.height / 2, 0);
		Engine.Frame();
	}

	/// <summary>
	/// The scene's object by that name, inactive ones too.
	/// </summary>
	static GameObject Find(string name)
	{
		GameObject g = Engine.objects.FirstOrDefault(o => o.name == name);
		if (g == null)
			Console.WriteLine("no object " + name);
		return g;
	}

	static void Scene(string name, Action build)
	{
		Engine.scenes[name] = () =>
		{
			cell = 0;
			build();
		};
	}

	static GameObject Add(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// An object kept out of the scene, for Instantiate.
	/// </summary>
	static GameObject Prefab(string name, string tag)
	{
		GameObject g = new GameObject(name) { tag = tag };
		Engine.objects.Remove(g);
		return g;
	}

	/// <summary>
	/// Adds the script with its inspector values: each public GUIStyle field a style named after
	/// the field, each public Rect field its own cell of the 1280x800 design.
	/// </summary>
	static T Script<T>(GameObject owner) where T : MonoBehaviour, new()
	{
		T script = owner.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.FieldType == typeof(GUIStyle))
				f.SetValue(script, new GUIStyle { name = f.Name });
			if (f.FieldType == typeof(Rect))
			{
				f.SetValue(script, new Rect(cell % 8 * 160, cell / 8 * 100, 160, 100));
				cell++;
			}
		}
		return script;
	}

	static void MainMenu()
	{
		GameObject menu = Add("menu");
		Script<MainMenuGUI1>(menu);
		menu.AddComponent<AudioSource>();
		Script<MainMenuBallons>(Add("menuBalloon"));
		Script<MainMenuCamera>(Add("menuCamera", 0, 10, -30)).target = Add("cameraTarget", 0, 10, 0).transform;
		Script<GameOverGUI>(Add("gameOver"));
	}

	static void LevelScene()
	{
		GameObject levelSelect = Add("levelSelect");
		Script<ModeSelect>(levelSelect);
		Script<LevelScript>(levelSelect).loading = Add("loading");
		GameObject camera = Add("camera", 0, 20, -40);
		camera.AddComponent<AudioSource>();
		lerpCam view = Script<lerpCam>(camera);
		view.point1 = Add("viewPoint1", 30, 10, -20);
		view.point1.transform.localRotation = Quaternion.Euler(0, -60, 0);
		view.point2 = Add("viewPoint2", 0, 10, -30);
		Script<GameOverGUI>(Add("gameOver"));
	}

	static void Scene2()
	{
		GameObject player = Add("player", 0, 30, -100);
		player.tag = "Player";
		GameObject balloon = Add("balloon", 0, 0, 0, player);
		Movement movement = Script<Movement>(balloon);
		balloon.AddComponent<AudioSource>();
		movement.explosion = Prefab("explosion", "Untagged");
		movement.explosionPoint = Add("explosionPoint", 0, -2, 0, balloon);
		movement.men = Add("man", 0, -1, 0, balloon);
		Script<ManAnimator>(movement.men);
		GameObject playerPoint = Add("playerPoint", 0, 1, 0, player);
		GameObject playerPoint1 = Add("playerPoint1", 0, 1, 3, player);
		GameObject arrow = Add("arrow", 0, 4, 0, player);
		Script<arrowMovement>(arrow);
		smoothFollow follow = Script<smoothFollow>(Add("camera", 0, 40, -120));
		follow.playerPoint = playerPoint;
		follow.playerPoint1 = playerPoint1;
		follow.distance = 10;
		follow.height = 3;
		LevelManager levels = Script<LevelManager>(Add("levelManager"));
		levels.prefab = Prefab("marker", "LandingPoint");
		levels.player = player;
		levels.arrowDisble = arrow;
		Add("startPoint", 0, 50, 0);
		for (int i = 1; i <= 9; i++)
			Add("startPoint" + i, 100 * i, 50, 0);
		for (int i = 0; i <= 11; i++)
			Add("landingPoint" + i, 100 * i + 100, 0, 100);
		Add("building", 50, 25, 50);
		Script<GameOverGUI>(Add("gameOver"));
	}
}
