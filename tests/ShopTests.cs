/*
 * Checks the static shop lists of purchasableArrsScript. loadAllPpurchasableArrs builds them from
 * the bought flags in PlayerPrefs, setCurrentArr hands out the list for a room and category, and
 * boughtcurrentThing records a purchase. Game.freshPrefs keeps flags from earlier tests out.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The room and wardrobe shop lists, their bought flags, and the materials they name.
/// </summary>
public class ShopTests {

	/// <summary>
	/// setCurrentArr writes through the ref, so for an unknown room or category this stays null.
	/// </summary>
	static purchasableElement[] list (int room, int category) {
		purchasableElement[] found = null;
		purchasableArrsScript.setCurrentArr(room, category, ref found);
		return found;
	}

	[Fact]
	public void a_bought_item_is_flagged_in_the_rebuilt_lists_while_a_list_taken_before_keeps_the_old_flag () {
		Game.freshPrefs();
		purchasableArrsScript.loadAllPpurchasableArrs();
		// Room 4 is the wardrobe; item 2 of its category 1 is stored under wardrobe1_2.
		purchasableElement[] before = list(4, 1);
		Assert.False(before[2].getMaterialBoughtBool());
		purchasableArrsScript.boughtcurrentThing(4, 1, 2);
		Assert.True(list(4, 1)[2].getMaterialBoughtBool());
		// The earlier array still reads false, so a purchase builds new lists instead of flagging
		// the old elements.
		Assert.False(before[2].getMaterialBoughtBool());
		Assert.Equal(1, PlayerPrefs.GetInt("wardrobe1_2"));
	}

	[Fact]
	public void bought_flags_are_keyed_by_slot_so_bedroom2_and_bathroom4_entries_shift_them () {
		Game.freshPrefs();
		// Flags are keyed by room name, category, an underscore and the slot: bedroom2_3 marks
		// slot 3 of bedroom category 2, and bedroom1_3 marks slot 3 of category 1.
		PlayerPrefs.SetInt("bedroom2_3", 1);
		PlayerPrefs.SetInt("bedroom1_3", 1);
		purchasableArrsScript.loadAllPpurchasableArrs();
		Assert.Equal("Stone Slab", list(1, 2)[3].getNameForPlayer());
		Assert.True(list(1, 2)[3].getMaterialBoughtBool());
		Assert.Equal("Red Carpet", list(1, 1)[3].getNameForPlayer());
		Assert.True(list(1, 1)[3].getMaterialBoughtBool());

		// This entry names two materials, a main one and a second one.
		purchasableElement woodAndLapis = list(2, 4)[15];
		Assert.Equal("Wood and Lapis", woodAndLapis.getNameForPlayer());
		Assert.Equal("wood", woodAndLapis.getMaterialFileName());
		Assert.Equal("lapis", woodAndLapis.getMaterialFileName2());
		Assert.Equal("Iron Block", list(2, 3)[15].getNameForPlayer());
	}

	[Fact]
	public void an_unknown_room_or_category_leaves_the_list_alone () {
		purchasableArrsScript.loadAllPpurchasableArrs();
		purchasableElement[] current = purchasableArrsScript.kitchen0;
		// Neither category 4 of room 3 nor room 5 matches a list, so current stays kitchen0.
		purchasableArrsScript.setCurrentArr(3, 4, ref current);
		purchasableArrsScript.setCurrentArr(5, 0, ref current);
		Assert.Same(purchasableArrsScript.kitchen0, current);
	}

	[Fact]
	public void materials_are_found_by_name_and_an_unknown_name_gives_null () {
		Game.inGameScene();
		Assert.Equal("pet/cap3", materialLoaderScript.getMAterial("pet/cap3").name);
		Assert.True(materialLoaderScript.getMAterial("pet/cap99") == null);
	}
}
