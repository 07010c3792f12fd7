/*
 * Loads each material listed in matName from Resources during Awake into the static matMat array
 * at the same index. The static getMAterial then hands out a material by its resource path. Both
 * arrays are static, so any class can look up a material, but only after an Awake has run. A path
 * that fails to load leaves null in its slot.
 */
using UnityEngine;

public class materialLoaderScript : MonoBehaviour {

	static string[] matName = {
		"stone",
		"pokeballs/poke1",
		"pokeballs/poke2",
		"pokeballs/poke3",
		"pokeballs/poke4",
		"pokeballs/poke5",
		"pokeballs/poke6",
		"pokeballs/poke7",
		"pokeballs/poke8",
		"pokeballs/poke9",
		"pokeballs/poke10",
		"pokeballs/poke11",
		"stonebrick",
		"stoneslab",
		"carpet_red",
		"stonebrick2",
		"wood",
		"sandstone",
		"cobble",
		"lapis",
		"nether_brick",
		"wood2",
		"plate",
		"quartz",
		"red_stone",
		"endframe",
		"ironblock",
		"glass",
		"gold",
		"diamond",
		"diamond_glass",
		"emerald",
		"water",
		"pet/skin1" ,
		"pet/skin2",
		"pet/skin3",
		"pet/skin4",
		"pet/skin5",
		"pet/skin6",
		"pet/skin7",
		"pet/skin8",
		"pet/skin9",
		"pet/skin10",
		"pet/skin11" ,
		"pet/skin12" ,
		"pet/skin13" ,
		"pet/skin14" ,
		"pet/skin15" ,
		"pet/skin16" ,
		"pet/skin17" ,
		"pet/skin18" ,
		"pet/skin19" ,
		"pet/empty",

		"pet/shoes1",
		"pet/shoes2",
		"pet/shoes3",
		"pet/shoes4",
		"pet/shoes5",
		"pet/shoes6",
		"pet/shoes7",
		"pet/shoes8",
		"pet/shoes9",
		"pet/shoes10",
		"pet/shoes11",
		"pet/shoes12",

		"pet/cap1",				
		"pet/cap2",				
		"pet/cap3",				
		"pet/cap4",				
		"pet/cap5",				
		"pet/cap6",				
		"pet/cap7",				
		"pet/cap8",				
		"pet/cap9",				
		"pet/cap10",				
		"pet/cap11",				
		"pet/cap12",				
		"pet/cap13",	

		"pet/glasses1",
		"pet/glasses2",
		"pet/glasses3",
		"pet/glasses4",
		"pet/glasses5",
		"pet/glasses6",
		"pet/glasses7",
		"pet/glasses8",
		"pet/glasses9",
		"pet/glasses10",
		"pet/glasses11",
		"pet/glasses12",
		"pet/glasses13",
		"pet/eyes"
		};
	
	/// <summary>
	/// Filled index for index with matName; each instance's Awake rebuilds it.
	/// </summary>
	static Material[] matMat;

	void Awake(){

		matMat = new Material[matName.Length];

		for (int i = 0; i < matName.Length; i++) {

			Debug.Log (matName [i]);
	
			matMat[i] = Resources.Load (matName [i]) as Material;
	
		}


	}

	public static Material getMAterial(string name){

		Debug.Log (" name "+name);

		// Linear, case-sensitive search for an exact path such as "pet/cap3"; the first match
		// wins, and an unknown name returns null.
		for (int i = 0; i < matName.Length; i++) {
			
			if (matName [i].Equals (name)) {
				return matMat [i];
			}
			
		}


		return null ;
	}


}
