using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main controller: owns the pet, the coins and the main GUI. It lives on across scene loads
/// together with the pet and the sign board.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	public static Pet myPet;

	public static int coins;

	public static bool playMusic = true;

	public static bool playSound = true;

	public static int gameXPandCOINMultiply = 1;

	public GameObject petGO;

	public GameObject signBoard;

	public Text coinsText;
	public Text levelText;
	public Text nextLevelText;
	public Text happinessText;
	public Text cleanlinessText;
	public Text toiletText;
	public Text relaxedText;
	public Text satietyText;
	public Text levelUpText;

	public AudioSource levelUpSound;
	public AudioSource sleepSound;

	// The copy that lives on; null until the first Start.
	static NewBehaviourScript main;

	bool sleeping;

	Vector3 petPos;

	void Start () {

		// gameScene loaded again: its new copies give way to the ones that live on, and the pet
		// comes back from the mini game to its place.
		if (main != null) {
			main.petGO.GetComponent<Animator>().runtimeAnimatorController = petGO.GetComponent<Animator>().runtimeAnimatorController;
			main.petPosNow();
			main.mainGUIPanelRefresh();
			Destroy(petGO);
			Destroy(signBoard);
			Destroy(gameObject);
			return;
		}

		main = this;
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(petGO);
		DontDestroyOnLoad(signBoard);

		petPos = petGO.transform.position;

		coins = PlayerPrefs.GetInt("coins");

		purchasableArrsScript.loadAllPpurchasableArrs();

		myPet = new Pet(PetDataJSonScript.loadPetDataFromJSon(), this);
		myPet.forceSavePet();

		mainGUIPanelRefresh();
	}

	void FixedUpdate () {
		myPet.checkHappinessChange();
		myPet.checkCleanlinessChange();
		myPet.checkToiletChange();
		myPet.checkRelaxedChange(!sleeping);
		myPet.checkSatietyChange();
	}

	public void coinCountChange(int plusMinus){
		coins += plusMinus;
		PlayerPrefs.SetInt("coins", coins);
		mainGUIPanelRefresh();
	}

	public void mainGUIPanelRefresh(){
		coinsText.text = coins + "";
		levelText.text = myPet.getLevelInt() + "";
		nextLevelText.text = (int)myPet.getNextLevelPerCent() + "%";
		happinessText.text = myPet.getHappinessPerCent() + "%";
		cleanlinessText.text = myPet.getCleanlinessPerCent() + "%";
		toiletText.text = myPet.getToiletPerCent() + "%";
		relaxedText.text = myPet.getRelaxedPerCent() + "%";
		satietyText.text = myPet.getSatietyPerCent() + "%";
	}

	public void levelUpNow(){
		levelUpText.text = "Level " + myPet.getLevelInt() + "!";
		if (playSound) {
			levelUpSound.Play();
		}
	}

	public static void destroyFlyFoodNow(GameObject food){
		Destroy(food);
	}

	#region animator
	public void petBoardOnNow(){
		signBoard.SetActive(true);
	}

	public void emotionAnimEnd(){
		petGO.GetComponent<eyeScript>().setEye(eyeScript.EyeEnum.LookCenter_Standard, 0);
	}

	public void sleepSoundStartNow(){
		sleeping = true;
		petGO.GetComponent<eyeScript>().setEye(eyeScript.EyeEnum.sleep, int.MaxValue);
		if (playSound) {
			sleepSound.Play();
		}
	}

	public void petPosNow(){
		sleeping = false;
		petGO.transform.position = petPos;
		emotionAnimEnd();
	}
	#endregion

	public void miniGameButtonClick(){
		Application.LoadLevel("miniGame1");
	}
}
