// Plays the game as the start does: the scenes of example/, taps, keys and frames.
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	public Play()
	{
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected void Launch(string savedPrefs = "")
	{
		if (savedPrefs != "")
			File.WriteAllText(prefs, savedPrefs.Replace(' ', '\n'));
		Scenes.Launch(prefs);
	}

	// The lines printed since the last call.
	protected string[] Printed()
	{
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder().Clear();
		return lines;
	}

	protected string[] Ads()
	{
		return Printed().Where(l => l.StartsWith("ad: ")).Select(l => l.Substring(4)).ToArray();
	}

	protected static void CloseAd()
	{
		InterstitialAd.open.Close();
		Engine.Frame();
	}

	protected void ToMenu(string savedPrefs = "")
	{
		Launch(savedPrefs);
		CloseAd();
		Engine.Frame();
	}

	protected void ToLevel(string stage, string level, string savedPrefs = "")
	{
		ToMenu(savedPrefs);
		Scenes.Tap("PlayButton");
		Scenes.Tap(stage);
		Scenes.Tap(level);
		CloseAd();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	// A finger on the middle of a button that the last frame drew.
	protected static void Press(string picture, int index = 0)
	{
		Rect button = Engine.drawn.Where(d => d.kind == "button" && d.text == picture).ElementAt(index).rect;
		Engine.Frame(null, new Vector2(button.x + button.width / 2, button.y + button.height / 2));
	}

	protected static void Shoot()
	{
		Press("FireOff");
		Frames(30);
	}

	// A drag in the move area; up is a negative dy.
	protected static void Drag(float dx, float dy)
	{
		Engine.Frame(null, new Vector2(400, 400), new Vector2(dx, dy));
		Engine.Frame();
	}

	protected static bool Shows(string text)
	{
		return Engine.drawn.Any(d => d.text == text);
	}

	protected static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	protected static T Player<T>()
	{
		return Find("Player").GetComponent<T>();
	}
}
