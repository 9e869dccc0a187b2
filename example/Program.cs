using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the Unity player's part. Loads scene 0, runs frames and turns typed commands,
/// one a line, into touches, clicks, keys and contacts until the input ends or the game quits.
/// </summary>
public static class Program
{
	const string Usage = "commands: press NAME | click X Y | touch ID PHASE X Y | key NAME | down NAME | up NAME | trigger NAME | collide NAME | wait SECONDS | screen";

	public static void Main()
	{
		Scenes.Register();
		Host.Load(0);
		Host.Frame();
		Console.WriteLine(Usage);
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			Run(line);
		}
	}

	// Runs one command and at least one frame.
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string name = line.Trim().Substring(words[0].Length).Trim();
		// A button or a contact acts within a frame, after the Starts of a scene just loaded.
		if (words[0] == "press" || words[0] == "trigger" || words[0] == "collide")
			Host.Frame();
		switch (words[0])
		{
		case "press":
			GameObject pressed = GameObject.Find(name);
			if (pressed == null || pressed.GetComponent<Button>() == null)
				Console.WriteLine("no active button " + name);
			else
				pressed.GetComponent<Button>().onClick.Invoke();
			break;
		case "click":
			Host.Click(Number(words[1]), Number(words[2]));
			break;
		case "touch":
			Host.Touch(int.Parse(words[1]), (TouchPhase)Enum.Parse(typeof(TouchPhase), words[2], true), Number(words[3]), Number(words[4]));
			break;
		case "key":
			Host.Press(Key(name));
			Host.Frame();
			Host.Release(Key(name));
			break;
		case "down":
			Host.Press(Key(name));
			break;
		case "up":
			Host.Release(Key(name));
			break;
		case "trigger":
		case "collide":
			GameObject target = GameObject.Find(name);
			if (target == null)
				Console.WriteLine("no active object " + name);
			else if (words[0] == "trigger")
				target.SendMessage("OnTriggerEnter", GameObject.Find("Tractor").GetComponent<Collider>());
			else
				target.SendMessage("OnCollisionEnter", new Collision());
			break;
		case "wait":
			for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 1; frames--)
				Host.Frame();
			break;
		case "screen":
			Host.Frame();
			PrintScreen();
			return;
		default:
			Console.WriteLine(Usage);
			return;
		}
		Host.Frame();
	}

	// The scene, each active object with its text, sprite, slider value or material, and what
	// OnGUI drew in the last frame.
	static void PrintScreen()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			string line = "  " + g.name;
			if (g.GetComponent<Text>() != null)
				line += " text '" + g.GetComponent<Text>().text + "' " + g.GetComponent<Text>().color;
			if (g.GetComponent<Image>() != null && g.GetComponent<Image>().sprite != null)
				line += " sprite " + g.GetComponent<Image>().sprite.name;
			if (g.GetComponent<Slider>() != null)
				line += " value " + g.GetComponent<Slider>().value;
			if (g.GetComponent<Renderer>() != null && g.GetComponent<Renderer>().material != null)
				line += " material " + g.GetComponent<Renderer>().material.name;
			if (g.GetComponent<GUIText>() != null && g.GetComponent<GUIText>().text != null)
				line += " text '" + g.GetComponent<GUIText>().text + "'";
			if (g.GetComponent<ParticleSystem>() != null)
				line += " particles " + g.GetComponent<ParticleSystem>().particleCount;
			if (g.transform.parent == null && Vector3.Distance(g.transform.position, Vector3.zero) > 0)
				line += " at " + g.transform.position;
			Console.WriteLine(line);
		}
		foreach (string drawn in Host.Drawn)
			Console.WriteLine("  drawn: " + drawn);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static KeyCode Key(string name)
	{
		return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	}
}
