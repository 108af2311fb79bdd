// The game's four scenes, built in code as the editor would hold them, and the launch that loads
// the first. The start and the tests play them through the Engine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
	static Dictionary<FieldInfo, object> firstValues;

	// A new launch: every static of the game back to its first value (the collections, empty at
	// first, empty again), the PlayerPrefs read back from prefsFile, the scenes registered in
	// build order and scene 0 loaded.
	public static void Launch(string prefsFile)
	{
		firstValues ??= typeof(MainMenuu).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var first in firstValues)
			first.Key.SetValue(null, first.Value is ICollection && !(first.Value is Array) ? Activator.CreateInstance(first.Value.GetType()) : first.Value);
		PlayerPrefs.Load(prefsFile);
		Engine.AddScene("Loading", Loading);
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("City", Level);
		Engine.AddScene("Forest", Level);
		Engine.LoadScene(0);
	}

	static void Loading()
	{
		new GameObject("AdsManager").AddComponent<AdsManager>();
		new GameObject("Loading").AddComponent<Loading>();
	}

	static void MainMenu()
	{
		MainMenuu menu = new GameObject("MainMenuu").AddComponent<MainMenuu>();
		foreach (FieldInfo field in typeof(MainMenuu).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(menu, new GameObject(field.Name));
		foreach (GameObject panel in new[] { menu.QuitePanel, menu.ShopSelcetionPanel, menu.HelpPanel, menu.loadingPanel, menu.StageSelection, menu.levelselection, menu.levelselection2 })
			panel.SetActive(false);
		// Each lock lies on its button: levels 2 to 10 on grid one, 12 to 20 on grid two, and the
		// second stage's on stage selection.
		foreach (GameObject locked in Engine.objects.Where(o => o.name.StartsWith("level") && o.name.EndsWith("locked")))
			locked.transform.parent = (int.Parse(locked.name.Substring(5, locked.name.Length - 11)) < 11 ? menu.levelselection : menu.levelselection2).transform;
		menu.StageSelectionlocked.transform.parent = menu.StageSelection.transform;
		menu.soundon = new Sprite { name = "soundon" };
		menu.soundoff = new Sprite { name = "soundoff" };
		menu.SoundButton.AddComponent<Image>().sprite = menu.soundon;
		menu.loadingPanel.AddComponent<Loading>();
		new GameObject("ShowAds").AddComponent<ShowAds>();
	}

	// City and Forest: the player at the origin looking along z, and ten groups of targets ahead.
	static void Level()
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(0f, 1f, 0f);
		player.AddComponent<AudioSource>();
		player.AddComponent<Camera>();
		player.AddComponent<FPSController>();
		GunHanddle gun = player.AddComponent<GunHanddle>();
		gun.guns = new[] { new GameObject("M57A"), new GameObject("Airsoft"), new GameObject("Dragnov") };
		foreach (GameObject model in gun.guns)
			model.transform.parent = player.transform;
		FPSInputController input = player.AddComponent<FPSInputController>();
		input.clickSound = new AudioClip { name = "click" };
		foreach (FieldInfo field in typeof(FPSInputController).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(GUIStyle)))
			field.SetValue(input, new GUIStyle());

		SceneManager manager = new GameObject("SceneManager").AddComponent<SceneManager>();
		manager.levels = new GameObject[10];
		for (int level = 0; level < 10; level++)
		{
			manager.levels[level] = new GameObject("Targets" + (level + 1));
			// Two, three or four targets: the first two straight ahead, one behind the other, the
			// others 4 m to the right and to the left.
			for (int i = 0; i < 2 + level % 3; i++)
			{
				GameObject target = new GameObject("Target" + (i + 1));
				target.transform.parent = manager.levels[level].transform;
				target.transform.position = new Vector3(i < 2 ? 0f : i == 2 ? 4f : -4f, 1f, i < 2 ? 10f + 5f * i : 12f);
				target.AddComponent<SphereCollider>().radius = 1f;
				target.AddComponent<Status>();
			}
		}
		new GameObject("ShowAds").AddComponent<ShowAds>();
	}

	// A uGUI button: the public method of the first of the scene's MainMenuu, ShowAds and
	// AdsManager that has it, then one frame.
	public static void Tap(string method)
	{
		var button = new MonoBehaviour[] { Object.FindObjectOfType<MainMenuu>(), Object.FindObjectOfType<ShowAds>(), Object.FindObjectOfType<AdsManager>() }
			.Where(s => s != null).Select(s => (script: s, handler: s.GetType().GetMethod(method, Type.EmptyTypes))).FirstOrDefault(b => b.handler != null);
		if (button.handler == null)
			Console.WriteLine("no button " + method);
		else
			Engine.Call(button.script, button.handler);
		Engine.Frame();
	}

	// What a person would see.
	public static string Show()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + (InterstitialAd.open != null ? ", under an open AdMob interstitial" : ""));
		text.AppendLine("active: " + string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.name + (o.GetComponent<Image>() is Image image ? "[" + image.sprite.name + "]" : ""))));
		foreach (var item in Engine.drawn)
			text.AppendLine(item.kind + " " + item.rect + " " + item.text);
		text.AppendLine("prefs: " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
		text.AppendLine("timeScale " + Time.timeScale + ", AudioListener.pause " + AudioListener.pause);
		return text.ToString();
	}
}
