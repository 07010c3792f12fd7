/*
 * Drives the Pet held in NewBehaviourScript.myPet after Game.inGameScene. Results are read back
 * through getters, the main scene's Text fields and the PetDataJson entry in PlayerPrefs. Setting
 * PetDataJson to "none" before a call and then asking canLoadPetData shows whether that call
 * saved.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The pet's record: xp and levels, food, needs, rooms and its save, through the main scene's
/// controller in this process.
/// </summary>
public class PetTests {

	[Fact]
	public void xp_levels_the_pet_up_at_a_threshold_that_doubles_and_shows_the_new_level () {
		NewBehaviourScript newB = Game.inGameScene();
		Pet pet = NewBehaviourScript.myPet;
		// The first threshold is 10. 25 XP give level 2 with 15 left, and against the next
		// threshold of 20 that shows as 75%. Five more XP reach 20 and give level 3.
		pet.petGetXP(25);
		Assert.Equal(2, pet.getLevelInt());
		Assert.Equal(15, pet.getXPCount());
		Assert.Equal("Level 2!", newB.levelUpText.text);
		Assert.Equal("75%", newB.nextLevelText.text);
		pet.petGetXP(5);
		Assert.Equal(3, pet.getLevelInt());
		Assert.Equal("3", newB.levelText.text);
	}

	[Fact]
	public void one_call_gives_at_most_one_level_and_keeps_the_remainder () {
		Game.inGameScene();
		// 45 XP would pass both the threshold of 10 and the next one of 20, yet only one level is
		// given and 45 - 10 = 35 stays as XP.
		NewBehaviourScript.myPet.petGetXP(45);
		Assert.Equal(2, NewBehaviourScript.myPet.getLevelInt());
		Assert.Equal(35, NewBehaviourScript.myPet.getXPCount());
	}

	[Fact]
	public void food_is_bought_into_the_list_and_eaten_for_satiety () {
		Game.inGameScene();
		Pet pet = NewBehaviourScript.myPet;
		// Satiety starts at 100, so it stands at 70 before the food's bonus is added.
		pet.petGetSatiety(-30, DateTime.Now);
		pet.petGetFoodToList(3);
		Assert.Equal(1, pet.getFoodCount(3));
		pet.petGetFoodToEat(3);
		Assert.Equal(0, pet.getFoodCount(3));
		Assert.Equal(70 + purchasableArrsScript.foodsArr[3].getEatPlusSatiety(), pet.getSatietyPerCent());
	}

	[Fact]
	public void needs_stay_between_0_and_100_and_a_zero_change_neither_refreshes_nor_saves () {
		NewBehaviourScript newB = Game.inGameScene();
		Pet pet = NewBehaviourScript.myPet;
		// Taking 150 from 100 clamps at 0, and adding 500 clamps at 100.
		pet.petGetToilet(-150, DateTime.Now);
		Assert.Equal("0%", newB.toiletText.text);
		pet.petGetToilet(500, DateTime.Now);
		Assert.Equal("100%", newB.toiletText.text);

		// The text and the save are spoiled on purpose; a zero change that refreshed or saved
		// would overwrite both.
		newB.toiletText.text = "stale";
		PlayerPrefs.SetString("PetDataJson", "none");
		pet.petGetToilet(0, DateTime.Now);
		Assert.Equal("stale", newB.toiletText.text);
		Assert.False(PetDataJSonScript.canLoadPetData());
	}

	[Fact]
	public void an_unknown_room_gives_0_and_minus_1_and_changes_nothing_but_is_saved () {
		Game.inGameScene();
		Pet pet = NewBehaviourScript.myPet;
		// Room 5 is outside the five rooms, so its count is 0 and any slot reads -1.
		Assert.Equal(0, pet.getCategoryCount(5));
		Assert.Equal(-1, pet.getROOMElementIds(5, 0));
		PlayerPrefs.SetString("PetDataJson", "none");
		pet.setROOMElementIds(5, 0, 3);
		// The call still saved the record, yet every room's ids stayed 0.
		Assert.True(PetDataJSonScript.canLoadPetData());
		PetData saved = PetDataJSonScript.loadPetDataFromJSon();
		foreach (int[] room in new[] { saved.livingroomElementIds, saved.bedroomElementIds, saved.bathroomElementIds, saved.kitchenElementIds, saved.wardrobeElementIds }) {
			Assert.All(room, id => Assert.Equal(0, id));
		}
	}

	[Fact]
	public void the_pet_record_with_its_chosen_room_items_is_saved_as_json_and_comes_back_whole () {
		Game.inGameScene();
		Pet pet = NewBehaviourScript.myPet;
		// Room 2 is the bathroom. Slot 5 gets item 4, and petGetXP saves the record afterward.
		pet.setROOMElementIds(2, 5, 4);
		pet.petGetXP(3);
		PetData loaded = PetDataJSonScript.loadPetDataFromJSon();
		Assert.Equal(4, loaded.bathroomElementIds[5]);
		Assert.Equal(4, new Pet(loaded, null).getROOMElementIds(2, 5));
		// The stored string must equal Newtonsoft's indented serialisation of the loaded record,
		// so nothing is lost between saving and loading.
		Assert.Equal(PlayerPrefs.GetString("PetDataJson"), Newtonsoft.Json.JsonConvert.SerializeObject(loaded, Newtonsoft.Json.Formatting.Indented));
	}

	[Fact]
	public void with_nothing_saved_a_new_pet_is_given_and_nothing_can_be_loaded () {
		Game.freshPrefs();
		Assert.False(PetDataJSonScript.canLoadPetData());
		PetData pet = PetDataJSonScript.loadPetDataFromJSon();
		Assert.Equal(1, pet.level);
		Assert.Equal(PetData.maxQualityValue, pet.happiness);
	}
}
