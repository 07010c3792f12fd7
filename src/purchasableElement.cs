/*
 * Holds the fixed data for one shop item (display name, two material file names, unlock level,
 * price, bought flag and an optional color) and exposes it only through getters. The three
 * constructors differ in what they fill. The first and second store one file name in both slots,
 * and the third takes two. Only the second sets the color.
 */
using UnityEngine;

public class purchasableElement {
	string nameForPlayer;
	string[] materialFileName;
	int levelForAvailable;
	int materialPrice;
	bool materialBoughtBool;
	Color materialColor;

	public purchasableElement(string nfp, string mfn, int lfa, int mp, bool mbb) {
		nameForPlayer = nfp;
		// The same name goes in both slots, so getMaterialFileName2 returns this file rather than
		// null.
		materialFileName = new string[] { mfn, mfn };
		levelForAvailable = lfa;
		materialPrice = mp;
		materialBoughtBool = mbb;
	}

	public purchasableElement(string nfp, string mfn, Color col, int lfa, int mp, bool mbb) {
		nameForPlayer = nfp;
		materialFileName = new string[] { mfn, mfn };
		materialColor = col;
		levelForAvailable = lfa;
		materialPrice = mp;
		materialBoughtBool = mbb;
	}

	public purchasableElement(string nfp, string mfn, string mfn2, int lfa, int mp, bool mbb) {
		nameForPlayer = nfp;
		// Index 0 and index 1 are read by getMaterialFileName and getMaterialFileName2
		// respectively.
		materialFileName = new string[] { mfn, mfn2 };
		levelForAvailable = lfa;
		materialPrice = mp;
		materialBoughtBool = mbb;
	}

	public string getNameForPlayer() {
		return nameForPlayer;
	}

	public string getMaterialFileName() {
		return materialFileName[0];
	}

	public string getMaterialFileName2() {
		return materialFileName[1];
	}

	public int getLevelForAvailable() {
		return levelForAvailable;
	}

	public int getMaterialPrice() {
		return materialPrice;
	}

	public bool getMaterialBoughtBool() {
		return materialBoughtBool;
	}

	/// <summary>
	/// Only the color constructor sets this; items built otherwise return default(Color).
	/// </summary>
	public Color getMaterialColor() {
		return materialColor;
	}


}
