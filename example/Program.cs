// The start: launches the game (Scenes.cs) with the PlayerPrefs file named by the first argument,
// or playerprefs.txt, then plays the commands of standard input, one a line.
using System;
using System.Globalization;
using GoogleMobileAds.Api;
using UnityEngine;

Scenes.Launch(args.Length > 0 ? args[0] : "playerprefs.txt");
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float Number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
	try
	{
		switch (word.Length > 0 ? word[0] : "")
		{
			case "tap" when word.Length == 2:
				Scenes.Tap(word[1]);
				break;
			case "touch" when word.Length == 3 || word.Length == 5:
				Engine.Frame(null, new Vector2(Number(1), Number(2)), word.Length == 5 ? new Vector2(Number(3), Number(4)) : Vector2.zero);
				break;
			case "key" when word.Length == 2 && (word[1] == "Escape" || word[1] == "Jump"):
				Engine.Frame(word[1]);
				break;
			case "frames" when word.Length == 2:
				for (int i = int.Parse(word[1]); i > 0 && !Engine.quit; i--)
					Engine.Frame();
				break;
			case "closead":
				InterstitialAd.open?.Close();
				Engine.Frame();
				break;
			case "show":
				Console.Write(Scenes.Show());
				break;
			default:
				throw new FormatException();
		}
	}
	catch (FormatException)
	{
		Console.WriteLine("usage: tap NAME | touch X Y [DX DY] | key Escape|Jump | frames N | closead | show");
	}
}
// Closing the game, as at the end of the input, writes the PlayerPrefs as quitting does.
if (!Engine.quit)
	Application.Quit();
