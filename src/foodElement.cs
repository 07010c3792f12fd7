/*
 * Holds one food item: its player-facing name, its price and the satiety it adds when eaten, all
 * fixed by the constructor.
 */
using UnityEngine;

public class foodElement {

	private string nameForPlayer;

	private int foodPrice;

	private int plusSatiety;

	public foodElement(string nfp , int fp , int s){
		nameForPlayer = nfp;

		foodPrice = fp;

		plusSatiety = s;

	}

	public string getNameForPlayer(){

		return nameForPlayer;

	}

	public int getFoodPrice(){

		return foodPrice;

	}

	public int getEatPlusSatiety(){
		return plusSatiety;
	}

}
