// Does the engine's part for the game's scripts: loads each level's objects, runs frames and passes on
// what the player types as clicks. There are no scene files: each level makes the objects that its
// scripts' fields name.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Game seconds added per frame, so "wait 1" runs roughly ten frames.
	/// </summary>
	const float step = 0.1f;

	/// <summary>
	/// Each input line is handled, then the screen is printed again, until ReadLine returns null at
	/// the end of input.
	/// </summary>
	public static void Main()
	{
		Load("Home");
		Console.WriteLine(Show());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Handle(line);
			Console.WriteLine(Show());
		}
	}

	public static void Load(string level)
	{
		// Clearing both lists first means no object or pending coroutine step from the old level
		// stays on screen or fires after the switch.
		GameObject.all.Clear();
		MonoBehaviour.scheduled.Clear();
		Application.loadedLevelName = level;
		// Without this reset, Frame would load the same level again at the end of every frame.
		Application.requestedLevel = null;
		switch (level)
		{
		case "Home":
			main home = Add<main>("main");
			home.button1 = new GameObject("Play");
			home.button2 = new GameObject("Setting");
			home.button3 = new GameObject("About");
			break;
		case "instruction":
			Add<startPlay>("startPlay").button1 = new GameObject("Play");
			Add<backHome>("backHome").button1 = new GameObject("Home");
			break;
		case "About":
			Add<backHome>("backHome").button1 = new GameObject("Home");
			break;
		case "Setting":
			soundControl sound = Add<soundControl>("soundControl");
			sound._slider = Add<UISlider>("Volume");
			sound._slider2 = Add<UISlider>("Music");
			sound.button1 = new GameObject("Home");
			break;
		case "gamePlay":
			testGame2 game = Add<testGame2>("game");
			game.gameObject.AddComponent<AudioSource>();
			game.correctSound = new AudioClip { name = "correct" };
			game.wrongSound = new AudioClip { name = "wrong" };
			game.live1 = new GameObject("live1");
			game.live2 = new GameObject("live2");
			game.live3 = new GameObject("live3");
			game.correct = new GameObject("correct");
			game.wrong = new GameObject("wrong");
			// Inactive objects are left out of Show and can't be found to click.
			game.correct.SetActive(false);
			game.wrong.SetActive(false);
			game.scoreLabel = Add<UILabel>("score");
			game.scoreLabel.text = "0";
			game.question = Add<UILabel>("question");
			game.panel = game.question.gameObject;
			UILabel entry = Add<UILabel>("entry");
			// Each key becomes an object named after its key, so typing "8" clicks that key. All
			// keys write to the one entry label, which is created first and so is shown just
			// before key "1".
			foreach (string key in "1 2 3 4 5 6 7 8 9 0 B CE + - * / =".Split(' '))
			{
				calc c = Add<calc>(key);
				c.strPutkeyCode = key;
				c.strResult = entry;
			}
			break;
		case "gameOver":
			gameOver over = Add<gameOver>("gameOver");
			over.scoreLabel = Add<UILabel>("score");
			over.highScoreLabel = Add<UILabel>("highScore");
			over.button1 = new GameObject("Again");
			break;
		}
		// Start is sent only after every field is set, so each script's Start sees its references
		// filled.
		Send("Start");
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void Send(string message)
	{
		// The copy is needed because a handler that creates a GameObject adds it to the list,
		// which would break enumeration of the live list.
		foreach (GameObject o in GameObject.all.ToArray())
		{
			if (o.active) o.SendMessage(message);
		}
	}

	public static void Frame()
	{
		Time.time += step;
		Send("Update");
		MonoBehaviour.RunDue();
		Send("LateUpdate");
		// The level changes only after LateUpdate, so the rest of the frame still goes to the old
		// level's objects.
		if (Application.requestedLevel != null) Load(Application.requestedLevel);
	}

	/// <summary>
	/// One typed line: names to click, "wait SECONDS" or "slide NAME VALUE".
	/// </summary>
	public static void Handle(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words.Length == 2 && words[0] == "wait")
			{
				// At time 0.3, "wait 1" runs frames until the time reaches 1.3. A zero or negative
				// wait runs no frame.
				float end = Time.time + float.Parse(words[1], CultureInfo.InvariantCulture);
				while (Time.time < end) Frame();
			}
			else if (words.Length == 3 && words[0] == "slide")
			{
				// A missing slider gives a NullReferenceException, caught below. Setting the value
				// it already has fires no onValueChange.
				Find(words[1]).GetComponent<UISlider>().sliderValue = float.Parse(words[2], CultureInfo.InvariantCulture);
				Frame();
			}
			else foreach (string name in words)
			{
				Find(name).SendMessage("OnClick");
				Frame();
			}
		}
		catch (Exception e)
		{
			// A bad number or a missing name is printed, and any earlier clicks on the line keep
			// their effect.
			Console.WriteLine("! " + e.Message);
		}
	}

	static GameObject Find(string name)
	{
		// Only active objects match. With duplicate names, the first one created wins.
		GameObject o = GameObject.all.FirstOrDefault(g => g.active && g.name == name);
		if (o == null) throw new ArgumentException(name + " is not on screen");
		return o;
	}

	/// <summary>
	/// The level's name, then its active objects, with a label's text or a slider's value.
	/// </summary>
	public static string Show()
	{
		string line = "[" + Application.loadedLevelName + "]";
		foreach (GameObject o in GameObject.all.Where(g => g.active))
		{
			UILabel label = o.GetComponent<UILabel>();
			UISlider slider = o.GetComponent<UISlider>();
			// A label is shown in preference to a slider. A slider prints in invariant culture, as
			// in "Volume:0.25".
			line += " " + o.name + (label != null ? ":" + label.text : slider != null ? ":" + slider.sliderValue.ToString(CultureInfo.InvariantCulture) : "");
		}
		return line;
	}
}
