/*
 * Starts the built game as a separate process for each run, each with its own data folder. It
 * types commands such as show, tick, click, trigger and collide, then reads the printed scene dump
 * and the PlayerPrefs.json left behind. Editing that file between runs sets up a saved pet or
 * coins before a start.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Xunit;

/// <summary>
/// What a player does from the main scene, typed into the start as a user would.
/// </summary>
public class StartTests {

	[Fact]
	public void a_first_start_shows_a_full_new_pet_and_a_second_start_the_saved_pet_and_coins () {
		string data = Game.newDataFolder();
		// A new pet shows 0 coins, level 1, 0% toward the next level and all five needs at 100%.
		Assert.Equal(new[] { "0", "1", "0%", "100%", "100%", "100%", "100%", "100%" }, Game.gui(Game.run(data, "show")));

		Dictionary<string, string> prefs = Game.prefs(data);
		PetData saved = JsonConvert.DeserializeObject<PetData>(prefs["PetDataJson"]);
		saved.level = 3;
		// The threshold for level 3 is recomputed before xp is set. 20 XP showing as 50% means a
		// threshold of 40, after 10 and 20.
		saved.setXpToNextLevelValue();
		saved.xp = 20;
		prefs["PetDataJson"] = JsonConvert.SerializeObject(saved);
		// PlayerPrefs.json keeps every value as a string, so the coins are written as "7".
		prefs["coins"] = "7";
		Game.savePrefs(data, prefs);
		Assert.Equal(new[] { "7", "3", "50%" }, Game.gui(Game.run(data, "show")).Take(3));
	}

	[Fact]
	public void needs_fall_by_whole_periods_stop_at_zero_and_are_saved () {
		string data = Game.newDataFolder();
		DateTime then = DateTime.Now.AddSeconds(-130);
		// Satiety starts at 1, so its two periods take it to 0 and no lower.
		PetData pet = new PetData { satiety = 1 };
		pet.happinessChangeDateTime = pet.cleanlinessChangeDateTime = pet.toiletChangeDateTime = pet.relaxedChangeDateTime = pet.satietyChangeDateTime = then;
		Game.savePrefs(data, new Dictionary<string, string> { { "PetDataJson", JsonConvert.SerializeObject(pet) } });

		// 130 s hold two periods of 51 s, one of 69 s, two of 58 s, one of 78 s and two of 62 s.
		Assert.Equal(new[] { "0", "1", "0%", "98%", "99%", "98%", "99%", "0%" }, Game.gui(Game.run(data, "tick 1", "show")));
		PetData saved = JsonConvert.DeserializeObject<PetData>(Game.prefs(data)["PetDataJson"]);
		Assert.Equal(98, saved.happiness);
		// The change time moves forward by whole periods only, 2 × 51 = 102 s, so the 28 s left
		// over still count toward the next drop.
		Assert.Equal(then.AddSeconds(102), saved.happinessChangeDateTime);
	}

	[Fact]
	public void the_mini_game_counts_passes_rewards_every_tenth_ends_on_a_hit_and_returns_to_the_pet () {
		string data = Game.newDataFolder();
		List<string> commands = new List<string> { "click NewB miniGameButtonClick", "click player tapToStartButtonClick" };
		// Ten passes earn one reward of 1 XP and 2 coins.
		commands.AddRange(Enumerable.Repeat("trigger player", 10));
		commands.AddRange(new[] { "tick 400", "collide player", "show", "click player backToMainSceneButtonClick", "show" });
		string output = Game.run(data, commands.ToArray());

		string round = output.Substring(output.IndexOf("scene miniGame1"));
		// The printed text escapes its newlines, hence \\n in the expected value.
		Assert.Equal("Game Over\\nYou got 1 XP\\nand 2 coins.", Game.shown(round, "startText"));
		float[] upperTubes = Regex.Matches(round, @"^upperTube \(([-\d.]+),", RegexOptions.Multiline).Select(m => float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
		// Upper tubes are listed in the order shown, and the first sits 14 more in x than the
		// tenth.
		Assert.Equal(upperTubes[9] + 14, upperTubes[0], 1);

		string back = output.Substring(output.LastIndexOf("scene gameScene"));
		// Back on the main scene: 2 coins, level 1, and 1 of 10 XP shown as 10%.
		Assert.Equal(new[] { "2", "1", "10%" }, Game.gui(back).Take(3));
		Assert.Contains("\npet (0.00, -1.00, 0.00)", back);
		Assert.Contains("\nnotPet ", back);
		Assert.Equal("2", Game.prefs(data)["coins"]);
	}

	[Fact]
	public void the_store_answers_a_coin_pack_unpaid_and_nothing_changes () {
		string data = Game.newDataFolder();
		// An unpaid pack prints a failed purchase, keeps the coins at 0, leaves the banner shown
		// and never writes a coins key.
		string output = Game.run(data, "click inApp inAppButtonClick 0", "show");
		Assert.Contains("Purchase failed: " + inAppScript.inappIds[0], output);
		Assert.Equal("0", Game.shown(output, "coins"));
		Assert.DoesNotContain("banner ad hidden", output);
		Assert.False(Game.prefs(data).ContainsKey("coins"));
	}

	[Fact]
	public void one_banner_shows_until_ads_are_disabled_and_none_after () {
		string data = Game.newDataFolder();
		// Going to the mini game and back must not load a second banner or create a second
		// admobObject. DisableAdsForever then hides the banner, and the next start in the same
		// folder loads none.
		string first = Game.run(data, "click NewB miniGameButtonClick", "click player backToMainSceneButtonClick", "show", "click admobObject DisableAdsForever");
		Assert.Single(Regex.Matches(first, "banner ad loaded"));
		Assert.Single(Regex.Matches(first, "^admobObject ", RegexOptions.Multiline));
		Assert.Contains("banner ad hidden", first);
		Assert.DoesNotContain("banner ad loaded", Game.run(data, "show"));
	}

	[Fact]
	public void a_screenshot_is_shared_with_its_text_without_the_gui_camera_and_then_deleted () {
		string data = Game.newDataFolder();
		// The test expects the show right after the share in shows[1] and the one after a tick in
		// shows[2]. The GUI camera is off only while the 1280x720 screenshot is taken, and the
		// file is gone from the data folder afterward.
		string[] shows = Game.run(data, "click share screenShotShareNow some text", "show", "tick 1", "show").Split("scene gameScene");
		Assert.DoesNotContain("\nguiCamera ", shows[1]);
		Assert.Contains("share sheet: \"some text\" with a 1280x720 image", shows[1]);
		Assert.Contains("\nguiCamera ", shows[2]);
		Assert.False(File.Exists(Path.Combine(data, "screenshot.png")));
	}
}
