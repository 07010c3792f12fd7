/*
 * Builds and holds the game's shop catalog in static arrays: one food list, twenty room arrays and
 * five wardrobe arrays of purchasableElement, each entry carrying its own bought flag.
 * loadAllPpurchasableArrs fills every array. Paid entries take their bought flag from a
 * PlayerPrefs integer keyed by room name, category number and slot index, and free entries are
 * marked bought outright. setCurrentArr maps a room number and category to one of those arrays.
 * boughtcurrentThing stores a purchase under the same key and then rebuilds the whole catalog. All
 * of it is static and shared, so the loader has to run before setCurrentArr hands out anything but
 * null, and after each purchase the fields point to new arrays.
 */
using UnityEngine;
using System;
public class purchasableArrsScript : MonoBehaviour {
	/// <summary>
	/// Room arrays are named by room plus a category number. That number is the category argument
	/// of setCurrentArr and the digit in the PlayerPrefs key. All stay null until
	/// loadAllPpurchasableArrs assigns them, and each is then trimmed to exactly its entry count.
	/// </summary>
	public static purchasableElement[] livingroom0;
	public static purchasableElement[] livingroom1;
	public static purchasableElement[] livingroom2;
	public static purchasableElement[] livingroom3;
	public static purchasableElement[] livingroom4;
	/// <summary>
	/// Bathroom has six categories, 0 to 5, and is the only room with a category 5. Kitchen has
	/// four categories and the other rooms have five each.
	/// </summary>
	public static purchasableElement[] bathroom0;
	public static purchasableElement[] bathroom1;
	public static purchasableElement[] bathroom2;
	public static purchasableElement[] bathroom3;
	public static purchasableElement[] bathroom4;
	public static purchasableElement[] bathroom5;
	public static purchasableElement[] kitchen0;
	public static purchasableElement[] kitchen1;
	public static purchasableElement[] kitchen2;
	public static purchasableElement[] kitchen3;
	public static purchasableElement[] bedroom0;
	public static purchasableElement[] bedroom1;
	public static purchasableElement[] bedroom2;
	public static purchasableElement[] bedroom3;
	public static purchasableElement[] bedroom4;
	/// <summary>
	/// Wardrobe arrays use the key prefix "wardrobe" and room number 4. They are allocated at their
	/// exact entry counts (19, 13, 14, 14 and 8) rather than trimmed.
	/// </summary>
	public static purchasableElement[] wardrobe0;
	public static purchasableElement[] wardrobe1;
	public static purchasableElement[] wardrobe2;
	public static purchasableElement[] wardrobe3;
	public static purchasableElement[] wardrobe4;
	/// <summary>
	/// Food entries are built from a name and two integers only, with no PlayerPrefs lookup, so
	/// nothing in this class stores or restores any state for food.
	/// </summary>
	public static foodElement[] foodsArr;
	/// <summary>
	/// Eye tints for wardrobe4 are given as 0–255 channel values divided by 255, because
	/// UnityEngine.Color takes floats from 0 to 1; the three-argument constructor leaves alpha at
	/// 1. For example, 84f/255 is about 0.33. The f suffix matters, because 84/255 in integer
	/// arithmetic is 0.
	/// </summary>
	static Color eyeColorBlue = new Color(84f/255,181f/255,238f/255);
	static Color eyeColorRed = new Color(1,71f/255,71f/255);
	static Color eyeColorGreen = new Color(45f/255,191f/255,78f/255);
	static Color eyeColorYellow = new Color(219f/255,231f/255,19f/255);
	static Color eyeColorPink = new Color(1,144f/255,228f/255);
	static Color eyeColorGray = new Color(148f/255,148f/255,148f/255);
	static Color eyeColorBlack = new Color(0,0,0);
	static Color eyeColorOrange = new Color(231f/255,128f/255,19f/255);
	/// <summary>
	/// Unity calls Start once, but it loads nothing. The static arrays are filled only when
	/// loadAllPpurchasableArrs is called, either directly or through boughtcurrentThing.
	/// </summary>
	void Start () {
	}
	/// <summary>
	/// Određuje trenutni element u zavisnosti od datih parametara.
	/// </summary>
	public static void setCurrentArr(int room,int category, ref purchasableElement[] currentElementsArr){
		// Room numbers here are 0 livingroom, 1 bedroom, 2 bathroom, 3 kitchen and 4 wardrobe, the
		// same mapping boughtcurrentThing uses. This is not the livingroom, bathroom, kitchen,
		// bedroom order of the loader's elementType loop. A room or category with no match assigns
		// nothing, so currentElementsArr keeps whatever the caller passed in. Example: room 1 with
		// category 2 yields bedroom2, while room 3 with category 4 yields no change because
		// kitchen stops at 3.
		switch(room){
		case 4:
				if(category == 0){
					// The ref parameter receives a reference to the static array itself. Element
					// changes made through it show up in the field, but only until the next load
					// replaces that field.
					currentElementsArr = wardrobe0;
				}else if(category == 1){
					currentElementsArr = wardrobe1;	
				}else if(category == 2){
					currentElementsArr = wardrobe2;
				}else if(category == 3){
					currentElementsArr = wardrobe3;
				}else if(category == 4){
					currentElementsArr = wardrobe4;
				}
			break;
		case 0:
			if(category == 0){
				currentElementsArr = livingroom0;
			}else if(category == 1){
				currentElementsArr = livingroom1;	
			}else if(category == 2){
				currentElementsArr = livingroom2;
			}else if(category == 3){
				currentElementsArr = livingroom3;
			}else if(category == 4){
				currentElementsArr = livingroom4;
			}
				break;
		case 2:
			if(category == 0){
				currentElementsArr = bathroom0;
			}else if(category == 1){
				currentElementsArr = bathroom1;	
			}else if(category == 2){
				currentElementsArr = bathroom2;
			}else if(category == 3){
				currentElementsArr = bathroom3;
			}else if(category == 4){
				currentElementsArr = bathroom4;
			}else if(category == 5){
				// Only bathroom accepts category 5. The same number in any other room matches no
				// branch and changes nothing.
				currentElementsArr = bathroom5;
			}
			break;
		case 3:
			if(category == 0){
				currentElementsArr = kitchen0;
			}else if(category == 1){
				currentElementsArr = kitchen1;	
			}else if(category == 2){
				currentElementsArr = kitchen2;
			}
			else if(category == 3){
				currentElementsArr = kitchen3;
			}
			break;
		case 1:
			if(category == 0){
				currentElementsArr = bedroom0;
			}else if(category == 1){
				currentElementsArr = bedroom1;
			}else if(category == 2){
				currentElementsArr = bedroom2;
			}else if(category == 3){
				currentElementsArr = bedroom3;
			}else if(category == 4){
				currentElementsArr = bedroom4;
			}
			break;
		}
	}
	/// <summary>
	/// Ovde se postavljaju vrednosti nizova kao i cene i nivoi kao I status kupoprodaje.
	/// </summary>
	public static void loadAllPpurchasableArrs(){
		///Prvo se radi food
		foodsArr = new foodElement[19];
		// Nineteen entries fill indices 0 to 18 of an array sized 19. Adding an entry means
		// raising the size as well, or the assignment throws IndexOutOfRangeException.
		foodsArr[0] =  new foodElement("food1",4,12);
		foodsArr[1] =  new foodElement("food2",7,16);
		foodsArr[2] =  new foodElement("food3",10,13);
		foodsArr[3] =  new foodElement("food4",15,19);
		foodsArr[4] =  new foodElement("food5",19,22);
		foodsArr[5] =  new foodElement("food6",22,27);
		foodsArr[6] =  new foodElement("food7",28,29);
		foodsArr[7] =  new foodElement("food8",35,22);
		foodsArr[8] =  new foodElement("food9",42,26);
		foodsArr[9] =  new foodElement("food10",49,28);
		foodsArr[10] = new foodElement("food11",54,30);
		foodsArr[11] = new foodElement("food12",61,32);
		foodsArr[12] = new foodElement("food13",75,40);
		foodsArr[13] = new foodElement("food14",84,42);
		foodsArr[14] = new foodElement("food15",90,50);
		foodsArr[15] = new foodElement("food16",104,52);
		foodsArr[16] = new foodElement("food17",115,55);
		foodsArr[17] = new foodElement("food18",140,57);
		foodsArr[18] = new foodElement("food19",190,60);
		//******************************************************* ROOMS
		livingroom0 = new purchasableElement[100];
		// Every room array starts with 100 slots, which is more than the longest list needs
		// (bedroom2 fills 32). Each one is cut to its real length by Array.Resize at the end of
		// its loop pass.
		livingroom1 = new purchasableElement[100];
		livingroom2 = new purchasableElement[100];
		livingroom3 = new purchasableElement[100];
		livingroom4 = new purchasableElement[100];
		bathroom0 = new purchasableElement[100];
		bathroom1 = new purchasableElement[100];
		bathroom2 = new purchasableElement[100];
		bathroom3 = new purchasableElement[100];
		bathroom4 = new purchasableElement[100];
		bathroom5 = new purchasableElement[100];
		kitchen0 = new purchasableElement[100];
		kitchen1 = new purchasableElement[100];
		kitchen2 = new purchasableElement[100];
		kitchen3 = new purchasableElement[100];
		bedroom0 = new purchasableElement[100];
		bedroom1 = new purchasableElement[100];
		bedroom2 = new purchasableElement[100];
		bedroom3 = new purchasableElement[100];
		bedroom4 = new purchasableElement[100];
		// This holds the category within the room, the digit that goes into the key, not the flat
		// elementType. Example: kitchen3 is elementType 14 but uses 3.
		int currentChosenInt;
		// elementType numbers the twenty room arrays in one flat sequence: 0–4 livingroom, 5–10
		// bathroom, 11–14 kitchen, 15–19 bedroom. Each pass picks the array and its category,
		// derives the key prefix, appends entries and then trims. Example: elementType 17 selects
		// bedroom2 with category 2, so its keys read "bedroom2_<slot>". That is the same array
		// setCurrentArr returns for room 1, category 2.
		for (int elementType = 0; elementType < 20; elementType++) {
			purchasableElement[] elementArr;
			switch (elementType){
			case 0:
			// The default label shares the case 0 body, so under C#'s definite-assignment rules
			// elementArr and currentChosenInt are assigned on every path. The loop itself only
			// produces values from 0 to 19.
			default:
				elementArr = livingroom0;
				currentChosenInt = 0;
				break;
			case 1:
				elementArr = livingroom1;
				currentChosenInt = 1;
				break;
			case 2:
				elementArr = livingroom2;
				currentChosenInt = 2;
				break;
			case 3:
				elementArr = livingroom3;
				currentChosenInt =3;
				break;
			case 4:
				elementArr = livingroom4;
				currentChosenInt =4;
				break;
			case 5:
				elementArr = bathroom0;
				currentChosenInt = 0;
				break;
			case 6:
				elementArr = bathroom1;
				currentChosenInt = 1;
				break;
			case 7:
				elementArr = bathroom2;
				currentChosenInt =2;
				break;
			case 8:
				elementArr = bathroom3;
				currentChosenInt =3;
				break;
			case 9:
				elementArr = bathroom4;
				currentChosenInt =4;
				break;
			case 10:
				elementArr = bathroom5;
				currentChosenInt = 5;
				break;
			case 11:
				elementArr = kitchen0;
				currentChosenInt = 0;
				break;
			case 12:
				elementArr = kitchen1;
				currentChosenInt = 1;
				break;
			case 13:
				elementArr = kitchen2;
				currentChosenInt = 2;
				break;
			case 14:
				elementArr = kitchen3;
				currentChosenInt =3;
				break;
			case 15:
				elementArr = bedroom0;
				currentChosenInt =0;
				break;
			case 16:
				elementArr = bedroom1;
				currentChosenInt =1;
				break;
			case 17:
				elementArr = bedroom2;
				currentChosenInt =2;
				break;
			case 18:
				elementArr = bedroom3;
				currentChosenInt =3;
				break;
			case 19:
				elementArr = bedroom4;
				currentChosenInt =4;
				break;
			}
			// These ranges repeat the switch's boundaries. If a room gains or loses a category,
			// both the switch and these ranges have to move together, or the keys will carry the
			// wrong room name.
			string currentString = string.Empty; //povlacenje stringa rooma
			if(elementType>=0 && elementType<=4){
				currentString = "livingroom";
			}else if(elementType>=5 && elementType<=10){
				currentString = "bathroom";
			}else if(elementType>=11 && elementType<=14){
				currentString = "kitchen";
			}else if(elementType>=15 && elementType<=19){
				currentString = "bedroom";
			}
			int slot = -1;
			// Bought flags are keyed by slot position, not by item name. Inserting, removing or
			// reordering an entry shifts every later slot, so those items read another item's
			// flag. slot starts at -1, so the first entry takes slot 0. Free entries pass true
			// and never read a key.
			elementArr[slot+=1] = new purchasableElement("Stone","stone",1,0,true);
			// bedroom2 alone gets a second free entry right after Stone. This pushes each later
			// bedroom2 entry one slot further than in the other rooms.
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Red and White","pokeballs/poke1",1,0,true);
			}
			// Stone Brick is free in every room and is marked bought without a key. It sits in
			// slot 1, or in slot 2 in bedroom2.
			elementArr[slot+=1] =new purchasableElement("Stone Brick","stonebrick",1,0,true);
			// C# evaluates the array index, including slot += 1, before the right-hand side, so
			// the key always names this element's own slot. Example: bathroom2's Stone Slab goes
			// in slot 2 and reads "bathroom2_2"; in bedroom2 it goes in slot 3 and reads
			// "bedroom2_3".
			elementArr[slot+=1] = new purchasableElement("Stone Slab","stoneslab",1,150,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			// bedroom2 skips Red Carpet, so its slots after Stone Slab line up with the other
			// rooms again until the next bedroom2-only entry. For example, Stone Square is slot 4
			// in both livingroom0 and bedroom2.
			if(elementType != 17){
				elementArr[slot += 1] = new purchasableElement("Red Carpet","carpet_red",1,150,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			// PlayerPrefs.GetInt returns 0 for a missing key, so an item never bought reads false.
			// Only a stored 1 counts as bought.
			elementArr[slot += 1] = new purchasableElement("Stone Square","stonebrick2",1,300,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Wood","wood",2,350,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Sandstone","sandstone",2,400,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Cobble","cobble",3,400,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Lapis","lapis",3,600,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Nether Brick","nether_brick",4,600,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Dark Wood","wood2",5,650,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Plate","plate",6,800,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Quartz","quartz",7,800,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 17){
				// bedroom2-only entries are spliced in among the shared ones, each adding one
				// slot. Their level and price literals match the bed enum members; here 1 and 1500
				// equal bed2_level and bed2_price.
				elementArr[slot += 1] = new purchasableElement("White and White","pokeballs/poke2",1,1500,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			elementArr[slot += 1] = new purchasableElement("Red","red_stone",8,1500,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Endframe","endframe",9,2500,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 9){
				// bathroom4 (elementType 9) alone gets six entries through the overload that takes
				// two sprite names. They raise its length from 22 to 28.
				elementArr[slot += 1] = new purchasableElement("Wood and Lapis","wood","lapis",17,5000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Black Yellow White","pokeballs/poke3",2,3000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Red and White 2","pokeballs/poke4",3,4000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			elementArr[slot += 1] = new purchasableElement("Iron Block","ironblock",10,5500,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Military","pokeballs/poke5",4,6000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			elementArr[slot += 1] = new purchasableElement("Glass","glass",12,8000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			elementArr[slot += 1] = new purchasableElement("Gold","gold",14,8000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Golden","pokeballs/poke6",5,9000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Purple","pokeballs/poke7",8,10000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			elementArr[slot += 1] = new purchasableElement("Diamond","diamond",16,10000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Candy","pokeballs/poke8",10,12500,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			elementArr[slot += 1] = new purchasableElement("Diamond Glass","diamond_glass",18,15000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 9){
				// Array order, and so the slot numbers, follow the order of these statements, not
				// price or level. For example, Red Stone and Gold at level 30 lands before Diamond
				// and Quartz at level 19.
				elementArr[slot += 1] = new purchasableElement("Red Stone and Gold","red_stone","gold",30,15000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 9){
				elementArr[slot += 1] = new purchasableElement("Diamond and Quartz","diamond","quartz",19,16000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 9){
				elementArr[slot += 1] = new purchasableElement("Glass and Gold","glass","gold",25,25000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Blue and Yellow","pokeballs/poke9",14,15500,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Black","pokeballs/poke10",17,20000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			if(elementType == 17){
				elementArr[slot += 1] = new purchasableElement("Yellow Red Blue","pokeballs/poke11",21,30000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			elementArr[slot += 1] = new purchasableElement("Emerald","emerald",20,30000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 9){
				elementArr[slot += 1] = new purchasableElement("Stone Brick and Emerald","stonebrick","emerald",18,35000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}
			// Water is the last shared entry. A room with no special entries has 22 of them, so
			// slot ends at 21.
			elementArr[slot += 1] = new purchasableElement("Water","water",22,50000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			if(elementType == 9){
				elementArr[slot += 1] = new purchasableElement("Water and Stone","water","stone",15,55000,PlayerPrefs.GetInt(currentString+currentChosenInt+"_"+slot)== 1);
			}

			/// Vraca da originalne duzine stari nizovi zbog dinamicnagnog dodavanja
			switch (elementType){
			case 0:
			default:
				// Each case trims the field for this elementType to slot + 1 entries, the number
				// actually written, so the array keeps no trailing null slots. Array.Resize
				// creates a new array, copies the kept elements and stores the result into the
				// static field through ref. The local elementArr still points at the old 100-slot
				// array. Resulting lengths: livingroom0 22, bathroom4 28, bedroom2 32.
				Array.Resize(ref livingroom0, slot + 1);
				break;
			case 1:
				Array.Resize(ref livingroom1, slot + 1);
				break;
			case 2:
				Array.Resize(ref livingroom2, slot + 1);
				break;
			case 3:
				Array.Resize(ref livingroom3, slot + 1);
				break;
			case 4:
				Array.Resize(ref livingroom4, slot + 1);
				break;
			case 5:
				Array.Resize(ref bathroom0, slot + 1);
				break;
			case 6:
				Array.Resize(ref bathroom1, slot + 1);
				break;
			case 7:
				Array.Resize(ref bathroom2, slot + 1);
				break;
			case 8:
				Array.Resize(ref bathroom3, slot + 1);
				break;
			case 9:
				Array.Resize(ref bathroom4, slot + 1);
				break;
			case 10:
				Array.Resize(ref bathroom5, slot + 1);
				break;
			case 11:
				Array.Resize(ref kitchen0, slot + 1);
				break;
			case 12:
				Array.Resize(ref kitchen1, slot + 1);
				break;
			case 13:
				Array.Resize(ref kitchen2, slot + 1);
				break;
			case 14:
				Array.Resize(ref kitchen3, slot + 1);
				break;
			case 15:
				Array.Resize(ref bedroom0, slot + 1);
				break;
			case 16:
				Array.Resize(ref bedroom1, slot + 1);
				break;
			case 17:
				Array.Resize(ref bedroom2, slot + 1);
				break;
			case 18:
				Array.Resize(ref bedroom3, slot + 1);
				break;
			case 19:
				Array.Resize(ref bedroom4, slot + 1);
				break;
			}
		}
		///Wardrobe, pet, eyes, hat, shoes, glasses
		string currentString2 = "wardrobe";
		// Adding or removing a wardrobe entry means changing this size too. A size that is too
		// small throws IndexOutOfRangeException, and one that is too large leaves null at the end.
		wardrobe0 = new purchasableElement[19];
		// currentWardrobeArr is an alias of the field, so writes through it fill wardrobe0
		// directly. It is pointed at each new wardrobe array in turn.
		purchasableElement[] currentWardrobeArr = wardrobe0;
		int currentCat = 0;
		// cloth plays the part that slot plays for rooms, so keys read
		// "wardrobe<currentCat>_<cloth>". Example: Pink below reads "wardrobe0_1".
		int cloth = -1;
		// This entry is free and marked bought without reading a key, so slot 0 of wardrobe0 is
		// never looked up.
		currentWardrobeArr[cloth+=1] = new purchasableElement("White","pet/skin10",1,0,true);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Pink","pet/skin7",1,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Green","pet/skin19",1,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Rainbow","pet/skin6",2,300,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Zebra","pet/skin17",2,300,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Kid","pet/skin18",2,300,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Evil","pet/skin4",5,500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Skeleton","pet/skin11",5,500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Neon","pet/skin15",7,1000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Xmas","pet/skin8",7,1500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Bat","pet/skin1",9,3000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Spider","pet/skin12",9,3000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Super","pet/skin13",9,3000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Iron","pet/skin9",9,3000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Retro","pet/skin16",12,5000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Cow","pet/skin2",15,10000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Panda","pet/skin5",15,10000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Tiger","pet/skin14",15,10000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Golden","pet/skin3",20,50000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);

		wardrobe1 = new purchasableElement[13];
		currentWardrobeArr = wardrobe1;
		currentCat = 1;
		// currentCat and cloth are reset before each category. Without the reset, keys would carry
		// the previous category's number, and the first index would land past the end of the new
		// array.
		cloth = -1;
		// Slot 0 of the shoes, hats and glasses arrays uses the pet/empty sprite, costs 0 and is
		// owned without a key.
		currentWardrobeArr[cloth+=1] = new purchasableElement("No shoes","pet/empty",1,0,true);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Yellow","pet/shoes1",1,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("White","pet/shoes2",2,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Pink","pet/shoes5",3,400,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Blue","pet/shoes7",3,400,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Purple","pet/shoes8",6,400,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Green","pet/shoes9",8,700,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Black","pet/shoes10",10,850,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Xmas","pet/shoes3",10,1000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Forest","pet/shoes4",12,1000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Earth","pet/shoes6",15,3000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Rainbow","pet/shoes11",18,5000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Night","pet/shoes12",25,10000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);

		wardrobe2 = new purchasableElement[14];
		currentWardrobeArr = wardrobe2;
		currentCat = 2;
		cloth = -1;
		currentWardrobeArr[cloth+=1] = new purchasableElement("No hat","pet/empty",1,0,true);
		// Hats have two free entries, so the paid keys start at "wardrobe2_2".
		currentWardrobeArr[cloth+=1] = new purchasableElement("Yellow","pet/cap1",1,0,true);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Blue","pet/cap2",1,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Purple","pet/cap5",3,500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Red","pet/cap6",3,600,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Lemon","pet/cap7",4,600,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Green","pet/cap4",7,1500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Blue","pet/cap8",8,1500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Earth","pet/cap3",10,1900,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Black","pet/cap9",14,2500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Pink","pet/cap10",15,2500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("White","pet/cap11",17,5000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Xmas","pet/cap12",19,10000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Crown","pet/cap13",21,50000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		
		wardrobe3 = new purchasableElement[14];
		currentWardrobeArr = wardrobe3;
		currentCat = 3;
		cloth = -1;
		currentWardrobeArr[cloth+=1] = new purchasableElement("No glasses","pet/empty",1,0,true);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Purple","pet/glasses7",1,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Orange","pet/glasses8",4,250,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Green","pet/glasses10",6,250,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Pink","pet/glasses11",8,1000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Gray","pet/glasses12",9,1500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Red","pet/glasses4",10,1500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Light blue","pet/glasses5",12,2000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Blue","pet/glasses6",13,2000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Disco","pet/glasses2",13,5000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Earth","pet/glasses3",14,6000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Yellow","pet/glasses9",14,10000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("3D","pet/glasses13",15,15000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Deal with it","pet/glasses1",17,15000,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);

		wardrobe4 = new purchasableElement[8];
		currentWardrobeArr = wardrobe4;
		currentCat = 4;
		cloth = -1;
		// Every eye entry shares the pet/eyes sprite and differs only in the Color passed to the
		// colour overload. The first two are free, so the paid keys start at "wardrobe4_2".
		currentWardrobeArr[cloth+=1] = new purchasableElement("Green","pet/eyes",eyeColorGreen,1,0,true);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Red","pet/eyes",eyeColorRed,1,0,true);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Blue","pet/eyes",eyeColorBlue,3,150,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Black","pet/eyes",eyeColorBlack,6,250,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Yellow","pet/eyes",eyeColorYellow,9,400,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Pink","pet/eyes",eyeColorPink,12,500,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Gray","pet/eyes",eyeColorGray,15,600,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
		currentWardrobeArr[cloth+=1] = new purchasableElement("Orange","pet/eyes",eyeColorOrange,18,750,PlayerPrefs.GetInt(currentString2+currentCat+"_"+cloth)== 1);
	}
	/// <summary>
	/// These values mirror the level literals in the loader, e.g. wood_level 2 with Wood and
	/// water_stone_level 15 with Water and Stone. bed1_level to bed11_level match the bedroom2-only
	/// entries. The loader passes literals, though, so editing a member here changes no catalog
	/// entry. C# allows repeated enum values, which is why many members share 1.
	/// </summary>
	private enum levels {
		//ovde se smestaju skroz svi mogući rquired levels
		stone_level = 1,
		stonebrick_level = 1,
		stoneslab_level =1,
		carpet_red_level = 1,
		stonebrick2_level = 1,
		wood_level = 2,
		sandstone_level = 2,
		cobble_level = 3,
		lapis_level = 3,
		nether_brick_level = 4,
		wood2_level = 5,
		plate_level = 6,
		quartz_level = 7,
		red_stone_level = 8,
		endframe_level = 9,
		ironblock_level = 10,
		glass_level = 12,
		gold_level = 14,
		diamond_level = 16,
		diamond_glass_level = 18,
		emerald_level = 20,
		water_level =22,
		water_stone_level = 15,
		wood_lapis_level = 17,
		stonebrick_emerald_level = 18,
		diamond_quartz_level = 19,
		glass_gold_level = 25,
		redStone_gold_level = 30,
		bed1_level = 1,
		bed2_level = 1,
		bed3_level = 2,
		bed4_level = 3,
		bed5_level = 4,
		bed6_level = 5,
		bed7_level = 8,
		bed8_level = 10,
		bed9_level = 14,
		bed10_level = 17,
		bed11_level = 21,
		
	};
	/// <summary>
	/// These mirror the price literals in the same way. For example, wood_lapis_price 5000 matches
	/// Wood and Lapis, and bed11_price 30000 matches Yellow Red Blue. bed1_price and stone_price
	/// are 0, like the free Red and White and Stone entries.
	/// </summary>
	private enum prices {
		//ovde se smestaju skroz svi mogući prices
		stone_price = 0,
		stonebrick_price = 0,
		stoneslab_price = 150,
		carpet_red_price = 150,
		stonebrick2_price = 300,
		wood_price = 350,
		sandstone_price = 400,
		cobble_price = 400,
		lapis_price = 600,
		nether_brick_price = 600,
		wood2_price = 650,
		plate_price = 800,
		quartz_price = 800,
		red_stone_price = 1500,
		endframe_price = 2500,
		ironblock_price = 5500,
		glass_price = 8000,
		gold_price = 8000,
		diamond_price = 10000,
		diamond_glass_price = 15000,
		emerald_price = 30000,
		water_price = 50000,
		water_stone_price = 55000,
		wood_lapis_price = 5000,
		stonebrick_emerald_price = 35000,
		diamond_quartz_price = 16000,
		glass_gold_price = 25000,
		redStone_gold_price = 15000,
		bed1_price = 0,
		bed2_price = 1500,
		bed3_price = 3000,
		bed4_price =4000,
		bed5_price =6000,
		bed6_price =9000,
		bed7_price =10000,
		bed8_price = 12500,
		bed9_price = 15500,
		bed10_price = 20000,
		bed11_price = 30000,
		
	}
	/// <summary>
	/// Menja vrednosti PlayerPrefs koji govore da je neki element kupljen.
	/// </summary>

	public static void boughtcurrentThing(int room, int cat, int elementInt){
		// room uses the setCurrentArr numbering. elementInt must be the entry's index in the array
		// setCurrentArr returns for the same room and category, because that index is the slot the
		// loader reads. Example: buying bedroom2's Stone Slab is (1, 2, 3), which stores
		// "bedroom2_3" = 1. An unmatched room leaves the prefix empty, so the key becomes only
		// "<cat>_<elementInt>", a form that no loader key takes.
		string currentString = string.Empty;
		switch (room){
		case 0:
			currentString = "livingroom";
			break;
		case 2:
			currentString = "bathroom";
			break;
		case 3:
			currentString = "kitchen";
			break;
		case 1:
			currentString ="bedroom";
			break;
		case 4:
			currentString = "wardrobe";
			break;
		}
		// This only ever writes 1. Nothing in this class clears a purchase, and writing 1 again
		// for an owned item leaves the same value.
		PlayerPrefs.SetInt(currentString+cat+"_"+elementInt,1);
		// Rebuilding rereads every key for all twenty-five arrays, which turns the new flag into a
		// bought entry. It also replaces every static array, so an array obtained earlier through
		// setCurrentArr still shows the old state until setCurrentArr is called again.
		loadAllPpurchasableArrs();
	}
}
