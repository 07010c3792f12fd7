/*
 * Plays mini game rounds in this process. round opens the main scene, clicks into the mini game
 * and starts it, then hands the miniGame1Script to a test body. That body presses the mouse, ticks
 * frames or sends trigger and collision messages through Engine.Send.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The mini game's rules, in a round started from the main scene in this process.
/// </summary>
public class MiniGameTests {

	/// <summary>
	/// Program.load follows each scene-changing click so the player object exists before it is
	/// found. The finally block releases the mouse and returns to the main scene even when an
	/// assertion fails, because Input and the scenes are static state shared with later tests.
	/// </summary>
	static void round (Action<miniGame1Script> play) {
		Game.inGameScene().miniGameButtonClick();
		Program.load();
		miniGame1Script game = GameObject.Find("player").GetComponent<miniGame1Script>();
		try {
			game.tapToStartButtonClick();
			play(game);
		} finally {
			Input.mouseButtons[0] = false;
			game.backToMainSceneButtonClick();
			Program.load();
		}
	}

	[Fact]
	public void a_held_button_is_one_flap () {
		round(game => {
			Rigidbody body = game.playerCharacterGO.GetComponent<Rigidbody>();
			Input.mouseButtons[0] = true;
			Game.tick(2);
			// This is the velocity after holding for two frames; if holding kept on flapping, a
			// fresh press could not beat it.
			float held = body.velocity.y;
			Input.mouseButtons[0] = false;
			Game.tick(1);
			Input.mouseButtons[0] = true;
			Game.tick(1);
			Assert.True(body.velocity.y > held);
		});
	}

	[Fact]
	public void the_player_is_held_under_the_top_edge () {
		round(game => {
			// A y of 9 is above the top edge, and one tick must bring it to between 4.9 and 5.
			game.playerCharacterGO.transform.position = new Vector3(-1, 9, 0);
			Game.tick(1);
			Assert.InRange(game.playerCharacterGO.transform.position.y, 4.9f, 5f);
		});
	}

	[Fact]
	public void a_hit_ends_the_round_once_with_the_rewards_of_each_ten_passes () {
		round(game => {
			// Happiness drops from 100 to 80, so the round's reward shows as the rise to 90.
			NewBehaviourScript.myPet.petGetHappiness(-20, DateTime.Now);
			int coins = NewBehaviourScript.coins;
			// 25 passes hold two full tens, each worth 1 XP and 2 coins, giving 2 XP and 4 coins.
			for (int i = 0; i < 25; i++) {
				Engine.Send(game, "OnTriggerEnter", new object[] { null });
			}
			Engine.Send(game, "OnCollisionEnter", new object[] { null });
			Assert.Equal("Game Over\nYou got 2 XP\nand 4 coins.", game.startText.text);
			Assert.Equal(coins + 4, NewBehaviourScript.coins);
			Assert.Equal(2, NewBehaviourScript.myPet.getXPCount());
			Assert.Equal(90, NewBehaviourScript.myPet.getHappinessPerCent());

			// Ten more passes and a second hit leave the game-over text as it was, so the round
			// ends only once.
			for (int i = 0; i < 10; i++) {
				Engine.Send(game, "OnTriggerEnter", new object[] { null });
			}
			Engine.Send(game, "OnCollisionEnter", new object[] { null });
			Assert.Equal("Game Over\nYou got 2 XP\nand 4 coins.", game.startText.text);
		});
	}
}
