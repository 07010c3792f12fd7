/*
 * Holds the saved state of one pet: need values, XP and level, food stock, the chosen element id
 * for each room category, and when each need last dropped. The parameterless constructor makes a
 * fresh pet. It starts at level 1 with every need at maxQualityValue, every count and element id
 * at 0, and every change time set to the moment of creation. Newtonsoft.Json also runs this
 * constructor when reading a save, then fills in the fields found in the JSON.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;

public class PetData {

	public const int maxQualityValue = 100;

	/// <summary>
	/// Sizes of the arrays built in the constructor; as public fields, they are saved and restored
	/// along with the rest of the state.
	/// </summary>
	public int foodTypeCount = 19;

	public int livingroomCategoryCount = 5;

	public int bathroomCategoryCount = 6;

	public int bedroomCategoryCount = 5;

	public int kitchenCategoryCount = 4;

	public int wardrobeCategoryCount = 5;



	/// <summary>
	/// How many of each food the pet owns, indexed by food id.
	/// </summary>
	public int[] boughtFoodNumberInts;

	public int[] livingroomElementIds;

	public int[] bathroomElementIds;

	public int[] bedroomElementIds;

	public int[] kitchenElementIds;

	public int[] wardrobeElementIds;

	/// <summary>
	/// Starting point for happiness decay; Pet moves it forward one period at a time.
	/// </summary>
	public DateTime happinessChangeDateTime ;

	public DateTime cleanlinessChangeDateTime;

	public DateTime toiletChangeDateTime;

	public DateTime relaxedChangeDateTime;

	public DateTime satietyChangeDateTime;





	public int xp;

	public int level;

	public int xpToNextLevel;


	public int happiness;

	public int cleanliness;

	public int toilet;

	public int relaxed;

	public int satiety;




	public PetData(){

		livingroomElementIds = new int[livingroomCategoryCount];

		for (int i = 0; i< livingroomCategoryCount; i++) {

			livingroomElementIds [i] = 0;
		}


		bathroomElementIds = new int[bathroomCategoryCount];

		for (int i = 0; i< bathroomCategoryCount; i++) {
			
			bathroomElementIds [i] = 0;
		}

		bedroomElementIds = new int[bedroomCategoryCount];

		for (int i = 0; i< bedroomCategoryCount; i++) {
			
			bedroomElementIds [i] = 0;
		}


		kitchenElementIds = new int[kitchenCategoryCount];

		for (int i = 0; i< kitchenCategoryCount; i++) {
			
			kitchenElementIds [i] = 0;
		}

		wardrobeElementIds = new int[wardrobeCategoryCount];

		for (int i = 0; i< wardrobeCategoryCount; i++) {
			
			wardrobeElementIds [i] = 0;
		}



		boughtFoodNumberInts = new int[foodTypeCount];

		for (int i = 0; i < foodTypeCount; i++) {
		
			boughtFoodNumberInts [i] = 0 ;
		
		}



		// One captured time, so all five need timers start together.
		DateTime myHelperDate = DateTime.Now;
		




		happinessChangeDateTime = myHelperDate;

		cleanlinessChangeDateTime = myHelperDate;

		toiletChangeDateTime = myHelperDate;

		relaxedChangeDateTime = myHelperDate;

		satietyChangeDateTime = myHelperDate;







		xp = 0;

		level = 1;

		setXpToNextLevelValue ();

		happiness = maxQualityValue;

		cleanliness = maxQualityValue;

		toilet = maxQualityValue;

		relaxed = maxQualityValue;

		satiety = maxQualityValue;

	}

	public void setXpToNextLevelValue(){

		// Doubles per level starting from 10: level 1 needs 10, level 2 needs 20, level 4 needs
		// 80.
		xpToNextLevel = (int)(Mathf.Pow (2, level - 1) * 10f);

	}


}
