// The example program that plays Unity's part: it starts the build list at a scene, runs the frame loop
// at a fixed step and feeds the player's typed commands (see README) to the stand-in engine.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main(string[] args)
	{
		// With no argument the run starts at build index 0. Engine.Start loads a number by index
		// and any other word by scene name.
		Start(args.Length > 0 ? args[0] : "0");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
		// Input ran out without a quit, so OnApplicationQuit still goes out once; after a quit it
		// isn't sent again.
		if (!Engine.quit) Engine.Quit();
	}

	public static void Start(string scene)
	{
		Scenes.Register();
		Engine.Start(scene);
		// Engine.Start only builds the scene and wakes it; this first frame runs Start and the
		// first Update before any command is read.
		Engine.Frame();
	}

	// One command; each runs at least one frame. Positions are from the top left of the 1024x768 screen.
	public static void Run(string line)
	{
		// Repeated spaces give no empty words, so a blank line makes FirstOrDefault null and
		// nothing happens. F parses with the invariant culture, so 0.5 reads the same everywhere,
		// and a missing argument throws out of Run.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w.FirstOrDefault())
		{
			case "wait":
				// Frames run until the steps add up to S, less a small margin for float rounding,
				// and always at least one: with step 0.05, wait 1 runs 20 frames and wait 0 runs
				// one.
				for (float t = 0; t < F(1) - 1e-4f || t == 0; t += Engine.step)
					if (!Engine.quit) Engine.Frame();
				break;
			case "click":
				// The engine's mouse counts from the bottom left, while click keeps the command's
				// top-left numbers that GUI rects are tested against. Both are set before the
				// frame, so hover and OnMouseUp resolve in it.
				Input.mousePosition = Flip(F(1), F(2));
				Engine.click = new Vector2(F(1), F(2));
				Engine.Frame();
				break;
			case "move":
				Input.mousePosition = Flip(F(1), F(2));
				Engine.Frame();
				break;
			case "touch":
				Touch(TouchPhase.Began, Flip(F(1), F(2)));
				Touch(TouchPhase.Ended, Flip(F(1), F(2)));
				break;
			case "drag":
				Touch(TouchPhase.Began, Flip(F(1), F(2)));
				// Three frames, one per phase. The move's deltaPosition is end minus start from
				// the bottom left, so drag 100 100 300 50 gives (200, 50): moving up the screen is
				// positive.
				Touch(TouchPhase.Moved, Flip(F(3), F(4)), Flip(F(3), F(4)) - Flip(F(1), F(2)));
				Touch(TouchPhase.Ended, Flip(F(3), F(4)));
				break;
			case "key":
				if (Enum.TryParse<KeyCode>(w[1], out var key)) Input.keysDown.Add(key);
				else Console.WriteLine("no key " + w[1]);
				Engine.Frame();
				break;
			case "axis":
				// Axis values persist from frame to frame until set again; only Engine.Start
				// clears them.
				Input.axes[w[1]] = F(2);
				Engine.Frame();
				break;
			case "button":
				// Names may hold spaces. Find takes the first active object with the name, so of
				// the same-named buttons in several dialogs only the first in an open dialog is
				// pressed, and its listeners run with no position check.
				var name = string.Join(' ', w.Skip(1));
				var button = GameObject.Find(name)?.GetComponent<Button>();
				if (button != null && button.enabled && button.interactable) button.onClick.Invoke();
				else Console.WriteLine("no button " + name + " to press");
				Engine.Frame();
				break;
			case "screen":
				Engine.Frame();
				Engine.drawn.ForEach(Console.WriteLine);
				foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
				{
					if (g.GetComponent<Text>() is Text text) Console.WriteLine("text " + g.name + ": " + text.text);
					if (g.GetComponent<Slider>() is Slider slider) Console.WriteLine("slider " + g.name + ": " + slider.value);
					if (g.GetComponent<Image>() is Image image) Console.WriteLine("image " + g.name + (image.enabled ? ": shown" : ": hidden"));
					if (g.GetComponent<Button>() is Button b) Console.WriteLine("button " + g.name + (b.interactable ? "" : " (locked)"));
					if (g.GetComponent<GUITexture>() is GUITexture t) Console.WriteLine("guitexture " + g.name + " at " + t.pixelInset + " from the bottom left: " + t.texture);
				}
				break;
			case "prefs":
				Engine.Frame();
				foreach (var p in PlayerPrefs.All) Console.WriteLine(p.Key + " = " + p.Value);
				break;
			case null:
				break;
			default:
				Console.WriteLine("commands: wait S, click X Y, move X Y, touch X Y, drag X1 Y1 X2 Y2, key NAME, axis NAME VALUE, button NAME, screen, prefs");
				break;
		}
	}

	/// <summary>
	/// Command Y counts from the top and becomes Unity's Y from the bottom: 600 becomes 168.
	/// </summary>
	static Vector2 Flip(float x, float y) => new Vector2(x, Screen.height - y);

	static void Touch(TouchPhase phase, Vector2 at, Vector2 moved = default)
	{
		// One touch per frame: Frame clears touches at its end, so each phase is seen by exactly
		// one frame.
		Input.touches = new[] { new Touch { phase = phase, position = at, deltaPosition = moved } };
		Engine.Frame();
	}
}
