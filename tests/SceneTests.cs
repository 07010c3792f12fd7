/*
 * Runs the main scene in this process and calls the animator state callbacks directly with the
 * pet's Animator. It steps frames with Game.tick and reads back positions, rotations, texts,
 * colours and eye textures.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The main scene run in this process: the animator's callbacks, flying food, a completed
/// purchase and the effects.
/// </summary>
public class SceneTests {

	[Fact]
	public void the_animator_callbacks_show_the_board_reset_the_eyes_and_put_the_pet_to_sleep_and_back () {
		NewBehaviourScript newB = Game.inGameScene();
		Animator animator = newB.petGO.GetComponent<Animator>();
		eyeScript eyes = newB.petGO.GetComponent<eyeScript>();
		Material m = eyes.eyeRenderer.material;
		newB.signBoard.SetActive(false);
		new boardOn().OnStateEnter(animator, new AnimatorStateInfo(), 0);
		Assert.True(newB.signBoard.activeSelf);

		eyes.setEye(eyeScript.EyeEnum.LookUp_Hunyor, 100);
		// Exiting the emotion state resets the eyes to texture 2, even though the pose still had
		// 100 ticks left.
		new emotionAnimScript().OnStateExit(animator, new AnimatorStateInfo(), 0);
		Assert.Same(eyes.blend[2], m.GetTexture("_MainTex"));

		// The relaxed change time is set 80 s back, so the next tick counts 80 s.
		PetData tired = new PetData { relaxed = 50, relaxedChangeDateTime = DateTime.Now.AddSeconds(-80) };
		NewBehaviourScript.myPet = new Pet(tired, newB);
		new startSleepSoundNow().OnStateExit(animator, new AnimatorStateInfo(), 0);
		Assert.Same(eyes.blend[16], m.GetTexture("_MainTex"));
		Game.tick(1);
		// While asleep, relaxed rises by one.
		Assert.Equal(51, tired.relaxed);

		newB.petGO.transform.position = new Vector3(5, 5, 0);
		new sleepEnd().OnStateExit(animator, new AnimatorStateInfo(), 0);
		Assert.Equal(-1, newB.petGO.transform.position.y);
		Assert.Same(eyes.blend[2], m.GetTexture("_MainTex"));
		// Awake, relaxed falls one step per 78 s (as the period list in StartTests shows), so 80 s
		// take it from 51 back to 50.
		tired.relaxedChangeDateTime = DateTime.Now.AddSeconds(-80);
		Game.tick(1);
		Assert.Equal(50, tired.relaxed);
	}

	[Fact]
	public void flying_food_arcs_toward_the_basket_and_is_destroyed_below_minus_5 () {
		Game.inGameScene();
		GameObject food = new GameObject("food");
		food.AddComponent<foodFlyScript>().setStartPos(new Vector3(1, 0, 0));
		Game.tick(1);
		// One tick from (1, 0) moves the food by 0.2 in x and 0.4 in y.
		Assert.Equal(1.2f, food.transform.position.x, 3);
		Assert.Equal(0.4f, food.transform.position.y, 3);
		for (int i = 0; i < 100 && food != null; i++) {
			Assert.True(food.transform.position.y >= -5);
			Game.tick(1);
		}
		// Unity makes a destroyed object compare equal to null, so the loop stops once the food is
		// gone.
		Assert.True(food == null);
	}

	[Fact]
	public void a_completed_purchase_adds_its_packs_coins_and_turns_ads_off () {
		NewBehaviourScript newB = Game.inGameScene();
		int coins = NewBehaviourScript.coins;
		Unibiller.completePurchase(inAppScript.inappIds[1]);
		Assert.Equal(coins + inAppScript.inappCoins[1], NewBehaviourScript.coins);
		Assert.Equal(NewBehaviourScript.coins + "", newB.coinsText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("No_ads"));
	}

	/// <summary>
	/// Gives the angle in degrees through which the x axis turned in the xy plane, brought into
	/// 0..360. For example, going from 179° to -178° gives a raw difference of -357, which becomes
	/// 3. Only turning about z is measured.
	/// </summary>
	static float turned (Quaternion before, Quaternion after) {
		Vector3 a = before * new Vector3(1, 0, 0), b = after * new Vector3(1, 0, 0);
		return (float)((Math.Atan2(b.y, b.x) - Math.Atan2(a.y, a.x)) * 180 / Math.PI + 360) % 360;
	}

	[Fact]
	public void the_coin_and_the_rainbow_turn_and_the_text_changes_colour_each_physics_step () {
		NewBehaviourScript newB = Game.inGameScene();
		Transform coin = newB.signBoard.transform.Find("coinIcon");
		Transform rainbow = GameObject.Find("rainbow").transform;
		Quaternion coinBefore = coin.rotation, rainbowBefore = rainbow.rotation;
		Color colour = newB.levelUpText.color;
		Game.tick(1);
		// One tick turns the coin by 3° and the rainbow by 10°.
		Assert.Equal(3, turned(coinBefore, coin.rotation), 2);
		Assert.Equal(10, turned(rainbowBefore, rainbow.rotation), 2);
		Assert.NotEqual(colour, newB.levelUpText.color);
	}
}
