// The example plays the Unity engine's part on the stand-in in stubs/: it registers the two scenes,
// loads scene 0 and reads a player's commands from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Exactly two arguments set the screen width and height; int.Parse throws if either is not
		// a whole number.
		if (args.Length == 2)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Begin();
		// Commands run one line at a time until input ends or Engine.quit is set.
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	public static void Begin()
	{
		Engine.scenes[0] = Scenes.Menu;
		Engine.scenes[1] = Scenes.Level;
		Engine.Load(0);
	}

	public static void Command(string line)
	{
		// The line splits into at most two parts, the command word and the rest, so "show Main
		// Camera" targets "Main Camera" with its space kept.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string argument = words.Length == 2 ? words[1].Trim() : "";
		string[] numbers = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A word that does not parse becomes NaN. "wait" rejects it because NaN >= 0 is false, and
		// "mouse" rejects it through IsNaN.
		float[] values = numbers.Select(n => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		if (words[0] == "wait" && values.Length == 1 && values[0] >= 0)
		{
			Engine.Run(values[0]);
			return;
		}
		if (words[0] == "mouse" && values.Length == 2 && !values.Any(float.IsNaN))
		{
			Input.mousePosition = new Vector3(values[0], values[1], 0);
			return;
		}
		// An empty string marks "show", which prints the object instead of sending a message; null
		// marks an unknown command word.
		string message = words[0] switch
		{
			"tap" => "OnMouseDown",
			"release" => "OnMouseUp",
			"touch" => "OnTriggerEnter2D",
			"leave" => "OnTriggerExit2D",
			"show" => "",
			_ => null
		};
		if (message == null || argument == "")
		{
			Console.WriteLine("unknown command: " + line);
			return;
		}
		// The first object with that name is used. Messages carry the Collider2D of the object
		// tagged "Player", or null if there is none.
		GameObject target = Engine.objects.FirstOrDefault(o => o.name == argument);
		if (target == null)
			Console.WriteLine("no object named " + argument);
		else if (message == "")
			Console.WriteLine(Show(target));
		else
			target.SendMessage(message, Engine.objects.FirstOrDefault(o => o.tag == "Player")?.GetComponent(typeof(Collider2D)));
	}

	static string Show(GameObject o)
	{
		Vector3 p = o.transform.position;
		string text = o.name + ": active " + o.activeInHierarchy + ", layer " + o.layer
			+ ", position " + F(p.x) + " " + F(p.y) + " " + F(p.z) + ", rotation " + F(o.transform.eulerAngles.z);
		if (o.GetComponent(typeof(SpriteRenderer)) is SpriteRenderer sprite)
			text += ", colour " + F(sprite.color.r) + " " + F(sprite.color.g) + " " + F(sprite.color.b) + " " + F(sprite.color.a);
		if (o.GetComponent(typeof(Camera)) is Camera camera)
			text += ", size " + F(camera.orthographicSize);
		return text;
	}

	/// <summary>
	/// Prints up to three decimals in the invariant culture and drops trailing zeros: 0.01 prints
	/// "0.01" and 1 prints "1".
	/// </summary>
	static string F(float value) { return value.ToString("0.###", CultureInfo.InvariantCulture); }
}
