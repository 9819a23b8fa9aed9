using System;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in: the splash, then the menu it loads, and prints what
/// the menu shows.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.Reset();
		Engine.LevelLoaded = level => { if (level == "Menu") Scenes.BuildMenu(); };
		Scenes.BuildSplash();
		while (Application.loadedLevelName != "Menu" && Time.time < 10) Engine.Step();
		Console.WriteLine("Splash loaded \"{0}\" after {1:F1} s", Application.loadedLevelName, Time.time);
		Engine.Run(8);
		Console.WriteLine("Cash: {0}", GameObject.Find("Earnedcash").guiText.text);
		Console.WriteLine("Levels unlocked: {0}", PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Console.WriteLine("Daily challenge: {0}", GameObject.Find("DailyChallangeTimer").guiText.text);
		Console.WriteLine("Page: {0}", Menu_Vallavex.CurrentPage);
	}
}
