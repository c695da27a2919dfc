// The engine's part of starting the game, which Unity would do: it registers each scene's builder,
// loads menuScene, and runs frames of 1/60 s for the commands typed on standard input, one a line:
//   tap NAME             press and release the pointer over the active object NAME
//   hold NAME SECONDS    press over NAME, keep the pointer held that long, then release
//   wait SECONDS         let that much game time pass
//   show                 print the active scene and its active objects
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		Start("menuScene");
		string line;
		while((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 2 && words[0] == "tap")
			{
				Tap(words[1]);
			}else if(words.Length == 3 && words[0] == "hold")
			{
				Hold(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
			}else if(words.Length == 2 && words[0] == "wait")
			{
				Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			}else if(words.Length == 1 && words[0] == "show")
			{
				Show();
			}else if(words.Length > 0)
			{
				Console.WriteLine("commands: tap NAME, hold NAME SECONDS, wait SECONDS, show");
			}
		}
	}

	// Loads the scene and runs its first frame.
	public static void Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	public static void Tap(string name)
	{
		Hold(name, 0);
	}

	public static void Hold(string name, float seconds)
	{
		GameObject target = GameObject.Find(name);
		if(target == null)
		{
			Console.WriteLine("No active object named " + name);
			return;
		}
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.pointerHeld = true;
		Engine.Frame();
		Wait(seconds);
		Input.pointerHeld = false;
		Engine.Frame();
		// The frame after: a scene that the release loaded shows by then.
		Engine.Frame();
	}

	public static void Wait(float seconds)
	{
		for(int frame = 0; frame < Math.Round(seconds * 60); frame++)
		{
			Engine.Frame();
		}
	}

	public static void Show()
	{
		Console.WriteLine(SceneManager.GetActiveScene().name);
		foreach(GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
		{
			Show(root.transform, "  ");
		}
	}

	static void Show(Transform shown, string indent)
	{
		if(!shown.gameObject.activeSelf)
		{
			return;
		}
		string line = indent + shown.name + " " + shown.position;
		Renderer renderer = shown.GetComponent<Renderer>();
		if(renderer != null && !renderer.enabled)
		{
			line += " hidden";
		}else if(renderer != null && renderer.material.color.a < 1)
		{
			line += " alpha " + renderer.material.color.a.ToString("0.00", CultureInfo.InvariantCulture);
		}
		TextMesh text = shown.GetComponent<TextMesh>();
		if(text != null)
		{
			line += " \"" + text.text.Replace("\n", "\\n") + "\"";
		}
		Console.WriteLine(line);
		for(int i = 0; i < shown.childCount; i++)
		{
			Show(shown.GetChild(i), indent + "  ");
		}
	}
}
