/*
 * Wraps one PetData record with the rules that change it and reports changes to
 * NewBehaviourScript. The five needs are held between 0 and PetData.maxQualityValue. Each
 * checkXChange method counts the whole periods of its own interval that have passed since the
 * need's stored change time, then passes the negated count to the matching petGetX method. That
 * method clamps the value, refreshes the GUI and saves when the count is non-zero. XP, food stock
 * and room element choices are also changed here, and most changes are saved at once through
 * PetDataJSonScript.
 */
using UnityEngine;
using System;

public class Pet {

	/// <summary>
	/// Seconds per one-point drop of each need; for example, happiness loses a point every 51
	/// seconds.
	/// </summary>
	public const int happinessChangeTimeSecunds = 51;
	public const int cleanlinessChangeTimeSecunds = 69;
	public const int toiletChangeTimeSecunds = 58;
	public const int relaxedChangeTimeSecunds = 78;
	public const int satietyChangeTimeSecunds = 62;

	PetData myData;

	NewBehaviourScript newB;

	/// <summary>
	/// Scratch values for the check methods; each check resets them before use.
	/// </summary>
	int helperInt;
	DateTime helperDate;

	public Pet(PetData p, NewBehaviourScript n)
	{
		myData = p;
		newB = n;
	}


	public int getLevelInt(){

		return myData.level;

	}

	/// <summary>
	/// id indexes boughtFoodNumberInts, which has foodTypeCount entries (19 by default).
	/// </summary>
	public void petGetFoodToList(int id){
		myData.boughtFoodNumberInts [id] += 1;
	
		PetDataJSonScript.savePetDataToJSon (myData);
	}

	public void petGetFoodToEat(int id){

		// Eating uses up one item first, so the satiety change saves it with the bonus. The count
		// is not checked, so it can go below zero.
		myData.boughtFoodNumberInts [id] -= 1;

		// foodsArr is indexed with the same id as the stock array, so the two must share their
		// ordering.
		petGetSatiety (purchasableArrsScript.foodsArr [id].getEatPlusSatiety (), System.DateTime.Now);

	}

	public int getFoodCount(int id){
		return myData.boughtFoodNumberInts [id];
	}

	public void petGetXP(int xpCount){
		
		bool xpIsActive = false;


		// Handles at most one level per call. With xp 8, xpToNextLevel 10 and xpCount 25: xpCount
		// becomes 23, the level rises, the threshold becomes 20 and xp is set to 23. A later call
		// then levels through again.
		if (myData.xp + xpCount >= myData.xpToNextLevel) {
			
			xpCount -= myData.xpToNextLevel - myData.xp;

			myData.level += 1;
			
			myData.setXpToNextLevelValue();

			xpIsActive = true;


			myData.xp = xpCount;



		} else {

			myData.xp = myData.xp + xpCount;


		}

		if (xpIsActive) {


			Debug.Log (" xpCount != 0 "+xpIsActive);




			newB.levelUpNow ();

		}

		// The GUI refresh and the save happen on every call, including when xpCount is 0.
		newB.mainGUIPanelRefresh ();

		PetDataJSonScript.savePetDataToJSon (myData);


	}
	
	public int getFoodTypeCount(){

		return myData.foodTypeCount;

	}

	

	/// <summary>
	/// Room 0 is the living room, 1 the bedroom, 2 the bathroom, 3 the kitchen and 4 the wardrobe;
	/// any other value gives 0.
	/// </summary>
	public int getCategoryCount(int room){
		
		switch (room) {
		case 0:
			return myData.livingroomCategoryCount;
			
		case 1:
			return myData.bedroomCategoryCount;
			
		case 3:
			return myData.kitchenCategoryCount;
			
		case 2:
			return myData.bathroomCategoryCount;
			
		case 4:
			return myData.wardrobeCategoryCount;
			

		}
		
		
		return 0;
	}


	/// <summary>
	/// Uses the same room mapping; an unknown room gives -1, and category must be below that room's
	/// category count.
	/// </summary>
	public int getROOMElementIds(int room , int category){
		
		switch (room) {
		case 0:
			return myData.livingroomElementIds[category];
			
		case 1:
			return myData.bedroomElementIds[category];
			
		case 3:
			return myData.kitchenElementIds[category];
			
		case 2:
			return myData.bathroomElementIds[category];
			
		case 4:
			return myData.wardrobeElementIds[category];
			
			
			
		}
		
		
		return -1;
	}

	/// <summary>
	/// An unknown room changes nothing, but the data is still saved.
	/// </summary>
	public void setROOMElementIds(int room , int category , int element){
		
		switch (room) {
		case 0:
			myData.livingroomElementIds[category] = element;
			break;
			
		case 1:
			myData.bedroomElementIds[category] = element;
			break;
			
		case 3:
			myData.kitchenElementIds[category] = element;
			break;
			
		case 2:
			myData.bathroomElementIds[category] = element;
			break;
			
		case 4:
			myData.wardrobeElementIds[category] = element;
			break;
			
			
			
		}


		PetDataJSonScript.savePetDataToJSon (myData);




	}


	public int getHappinessPerCent(){
		// The float cast avoids integer division, which would give 0 for every value below the
		// maximum.
		return (int)((float)myData.happiness / PetData.maxQualityValue * 100f) ;


	}

	public int getCleanlinessPerCent(){

		return (int)((float)myData.cleanliness / PetData.maxQualityValue * 100f);


	}

	public int getToiletPerCent(){
		
		return (int)((float)myData.toilet / PetData.maxQualityValue * 100f);
		
		
	}

	public int getRelaxedPerCent(){
		
		return (int)((float)myData.relaxed / PetData.maxQualityValue * 100f) ;
		
		
	}


	public int getSatietyPerCent(){
		
		return (int)((float)myData.satiety / PetData.maxQualityValue * 100f) ;
		
		
	}


	public int getXPCount(){

		return myData.xp;

	}

	public float getNextLevelPerCent(){

		// Percent toward the next level: xp 5 of 20 gives 5 / 0.2 = 25.
		return (float)myData.xp / (myData.xpToNextLevel / 100f);

	}





	/// <summary>
	/// Only a drop moves the stored change time, so decay keeps counting from the last decay step
	/// even after the need is raised.
	/// </summary>
	public void petGetHappiness(int count , DateTime date){
		if (count < 0) {
			myData.happiness = Mathf.Max(0,myData.happiness + count);
			myData.happinessChangeDateTime = date;
		} else {
			myData.happiness = Mathf.Min (myData.happiness + count, PetData.maxQualityValue);

		}

		
		
		if (count != 0) {
			newB.mainGUIPanelRefresh();
			
			PetDataJSonScript.savePetDataToJSon (myData);
		}





	}

	public void petGetCleanliness(int count , DateTime date){
		
		if (count < 0) {
			myData.cleanliness = Mathf.Max(0,myData.cleanliness + count);
			myData.cleanlinessChangeDateTime = date;
		} else {
			myData.cleanliness = Mathf.Min (myData.cleanliness + count, PetData.maxQualityValue);
			
		}

		
		if (count != 0) {
			newB.mainGUIPanelRefresh();
			
			PetDataJSonScript.savePetDataToJSon (myData);
		}
		
		
		
		
		
	}

	public void petGetToilet(int count , DateTime date){
		
		if (count < 0) {
			myData.toilet = Mathf.Max(0,myData.toilet + count);
			myData.toiletChangeDateTime = date;
		} else {
			myData.toilet = Mathf.Min (myData.toilet + count, PetData.maxQualityValue);
			
		}

		
		if (count != 0) {
			newB.mainGUIPanelRefresh();
			
			PetDataJSonScript.savePetDataToJSon (myData);
		}
		
		
		
		
		
	}

	/// <summary>
	/// Unlike the other needs, a gain here also moves the change time. While asleep,
	/// checkRelaxedChange adds points, and without this the same elapsed periods would be counted
	/// again on every check.
	/// </summary>
	public void petGetRelaxed(int count , DateTime date){
		if (count < 0) {
			myData.relaxed = Mathf.Max(0,myData.relaxed + count);
			myData.relaxedChangeDateTime = date;
		} else {
			myData.relaxed = Mathf.Min (myData.relaxed + count, PetData.maxQualityValue);
			myData.relaxedChangeDateTime = date;
		}


		
		if (count != 0) {
			newB.mainGUIPanelRefresh();
			
			PetDataJSonScript.savePetDataToJSon (myData);
		}
		
		
		
		
		
	}

	public void forceSavePet(){
		PetDataJSonScript.savePetDataToJSon (myData);
	}

	public void petGetSatiety(int count , DateTime date){
		if (count < 0) {
			myData.satiety = Mathf.Max(0,myData.satiety + count);
			myData.satietyChangeDateTime = date;
		} else {
			myData.satiety  = Mathf.Min ( myData.satiety + count, PetData.maxQualityValue);
			
		}

		
		if (count != 0) {
			newB.mainGUIPanelRefresh();
			
			PetDataJSonScript.savePetDataToJSon (myData);
		}
		
		
		
		
		
		
	}





	/// <summary>
	/// Example: the last change was at t and now is t+120 s. Then t+51 and t+102 have passed but
	/// t+153 has not, so helperInt ends at 2.
	/// </summary>
	public void checkHappinessChange(){
		
		helperDate = myData.happinessChangeDateTime;


		helperDate = helperDate.AddSeconds (happinessChangeTimeSecunds);



		helperInt = 0;

		while(helperDate < System.DateTime.Now)
		{
			helperInt += 1;
			
			helperDate = helperDate.AddSeconds (happinessChangeTimeSecunds);
			
			
		}


		if (helperInt > 0) {
			// Steps back one period, so the stored time becomes the last step that passed (t+102
			// in the example); the 18 leftover seconds then count toward the next check.
			helperDate = helperDate.AddSeconds (-happinessChangeTimeSecunds);
			
			petGetHappiness (-helperInt,helperDate);
		}

	}

	public void checkCleanlinessChange(){
		helperDate = myData.cleanlinessChangeDateTime;
		
		
		helperDate = helperDate.AddSeconds (cleanlinessChangeTimeSecunds);
		
		helperInt = 0;
		
		while(helperDate < System.DateTime.Now)
		{
			helperInt += 1;
			
			helperDate = helperDate.AddSeconds (cleanlinessChangeTimeSecunds);
			
			
		}
		
		
		if (helperInt > 0) {

			helperDate = helperDate.AddSeconds (-cleanlinessChangeTimeSecunds);
			
			petGetCleanliness (-helperInt , helperDate);
		}
		




	}

	public void checkToiletChange(){
		helperDate = myData.toiletChangeDateTime;
		
		
		helperDate = helperDate.AddSeconds (toiletChangeTimeSecunds);
		
		helperInt = 0;
		
		while(helperDate < System.DateTime.Now)
		{
			helperInt += 1;
			
			helperDate = helperDate.AddSeconds (toiletChangeTimeSecunds);
			
			
		}
		
		
		if (helperInt > 0) {
			helperDate = helperDate.AddSeconds (-toiletChangeTimeSecunds);
			
			petGetToilet (-helperInt , helperDate);
		}
		
	}

	/// <summary>
	/// awake true drains relaxed like the other needs; false flips the sign, so the same elapsed
	/// periods add points instead.
	/// </summary>
	public void checkRelaxedChange(bool awake){

		helperDate = myData.relaxedChangeDateTime;
		
		
		helperDate = helperDate.AddSeconds (relaxedChangeTimeSecunds);
		
		helperInt = 0;
		
		while(helperDate < System.DateTime.Now)
		{
			helperInt += 1;
			
			helperDate = helperDate.AddSeconds (relaxedChangeTimeSecunds);
			
			
		}
		
		
		if (helperInt > 0) {
			helperDate = helperDate.AddSeconds (-relaxedChangeTimeSecunds);
			
			petGetRelaxed (-helperInt * (awake ? 1 : -1), helperDate);
		}



	}

	public void checkSatietyChange(){
		helperDate = myData.satietyChangeDateTime;
		
		
		helperDate = helperDate.AddSeconds (satietyChangeTimeSecunds);
		
		helperInt = 0;
		
		while(helperDate < System.DateTime.Now)
		{
			helperInt += 1;
			
			helperDate = helperDate.AddSeconds (satietyChangeTimeSecunds);
			
			
		}
		
		
		if (helperInt > 0) {
			helperDate = helperDate.AddSeconds (-satietyChangeTimeSecunds);
			
			petGetSatiety (-helperInt,helperDate);
		}


	}
}
