/*
 * Stores one PetData as indented Json.NET text under the PlayerPrefs key "PetDataJson" and reads
 * it back. A value of "none" means nothing is saved, and loading then returns a fresh PetData.
 */
using UnityEngine;
using Newtonsoft.Json;

public class PetDataJSonScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	public static void savePetDataToJSon(PetData petDataToSave){

		string myJson = JsonConvert.SerializeObject (petDataToSave, Formatting.Indented);

		PlayerPrefs.SetString ("PetDataJson", myJson);


	}

	public static bool canLoadPetData(){

		if (!PlayerPrefs.GetString ("PetDataJson", "none").Equals ("none")) {
			return true;

		}

		return false;

	}

	public static PetData loadPetDataFromJSon(){

		string myLoad = PlayerPrefs.GetString ("PetDataJson", "none");

		PetData myPetData = new PetData ();

		if (!myLoad.Equals ("none")) {

			myPetData = JsonConvert.DeserializeObject<PetData> (myLoad);


		}

		return myPetData;

	}



}
