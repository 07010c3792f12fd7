using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game two ways: the start in a process of its own with its own data folder, fed typed
/// commands, and the start's scenes run in this process.
/// </summary>
static class Game {

	public static string newDataFolder () {
		return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pet-tests", Guid.NewGuid().ToString("N"))).FullName;
	}

	public static string run (string data, params string[] commands) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment["PET_DATA"] = data;
		using (Process game = Process.Start(start)) {
			game.StandardInput.Write(string.Join("\n", commands) + "\n");
			game.StandardInput.Close();
			string output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			return output;
		}
	}

	/// <summary>
	/// What the last show printed for the named Text.
	/// </summary>
	public static string shown (string output, string name) {
		return Regex.Matches(output, "^" + name + @" \(.*?\) ""(.*)"" RGBA", RegexOptions.Multiline).Last().Groups[1].Value;
	}

	/// <summary>
	/// The main GUI: coins, level, next level and the five needs.
	/// </summary>
	public static string[] gui (string output) {
		return new[] { "coins", "level", "nextLevel", "happiness", "cleanliness", "toilet", "relaxed", "satiety" }.Select(t => shown(output, t)).ToArray();
	}

	public static Dictionary<string, string> prefs (string data) {
		return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")));
	}

	public static void savePrefs (string data, Dictionary<string, string> prefs) {
		File.WriteAllText(Path.Combine(data, "PlayerPrefs.json"), JsonSerializer.Serialize(prefs));
	}

	/// <summary>
	/// PlayerPrefs of this process start empty in a new folder.
	/// </summary>
	public static void freshPrefs () {
		Environment.SetEnvironmentVariable("PET_DATA", newDataFolder());
	}

	/// <summary>
	/// The start's gameScene running in this process, with fresh PlayerPrefs and a new pet.
	/// </summary>
	public static NewBehaviourScript inGameScene () {
		freshPrefs();
		if (Engine.sceneName == null) {
			Program.register();
			Application.LoadLevel("gameScene");
			Program.load();
		}
		NewBehaviourScript newB = GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>();
		NewBehaviourScript.myPet = new Pet(new PetData(), newB);
		return newB;
	}

	public static void tick (int frames) {
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
	}
}
