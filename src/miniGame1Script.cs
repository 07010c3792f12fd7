/*
 * Runs a tap-to-fly side-scroller. Pairs of tubes and two backgrounds move left by Rigidbody
 * velocity, while the player object, carrying the tagged pet, falls under gravity and is pushed by
 * taps. Start prepares the coin, backgrounds and screen bounds, then shows the start panel. The
 * start button calls palyaKezdes, which rebuilds ten tube columns and then calls tenylegesIndulas
 * to set everything moving. FixedUpdate reads input, keeps the player below the top edge and moves
 * the leftmost column to the far right as a ring; a collision ends the round and each trigger
 * counts a pass.
 */
using UnityEngine;

using UnityEngine.UI;

public class miniGame1Script : MonoBehaviour
{
    public AudioSource[] soundsAudioArr;

    public GameObject coinPrefab;
    private GameObject coinGO;
    public RuntimeAnimatorController game1Animator;


    /// <summary>
    /// Twenty slots hold ten columns: even index is a column's up tube, the next odd index its down
    /// tube.
    /// </summary>
    private static int tubeArrLenght = 20;// 20=2x10

    private GameObject[] tubeArr = new GameObject[tubeArrLenght];

    /// <summary>
    /// Passes counted this round; palyaKezdes resets it and endGameNow turns it into the reward
    /// text.
    /// </summary>
    private int flyCounterInt = 0;

    //tavolsagok

    private float tubeDistanceY = 0f;		// left and right distance
    /// <summary>
    /// Set to 14 by tavolsagBeallito: x spacing between neighbouring columns.
    /// </summary>
    private float tubeDistanceX = 0f;		// formward distance

    /// <summary>
    /// Range for a column's random up-tube y, filled by tavolsagBeallito.
    /// </summary>
    private float tubePosYMin;
    private float tubePosYMax;
    /// <summary>
    /// A column whose up tube passes left of this x is moved behind the last column.
    /// </summary>
    private float leftOutOfScreen;
    /// <summary>
    /// World y of the top screen edge; FixedUpdate clamps the player to it.
    /// </summary>
    private float upScreen;
    /// <summary>
    /// Tubes use this velocity directly, backgrounds use a third of it (-1.25).
    /// </summary>
    private float speed = -3.75f;			// move speed
    /// <summary>
    /// Private and not assigned in this class, so it keeps 0 and tubes and coin sit at z 3.2.
    /// </summary>
    private float playerCharacterGOZ;
    
    public GameObject playerCharacterGO;
    private Vector3 playerCharacterGOKezdoPos = new Vector3(-1f, 0, 0f);
    private Vector3 playerCharacterGOKezdoRot = new Vector3 (90f, 90f, 0);

    public GameObject[] backgroundArr;
    private float backgroundWidthFloat = 28.5f;
    /// <summary>
    /// Index 0-9 of the column currently leftmost, which is the next one to recycle.
    /// </summary>
    private int nextLeftOutTubeInd = 0;

    //objects
    public GameObject backgroundPrefab;
	public GameObject upPrefab;
	public GameObject downPrefab;

    //rotations
    private Quaternion tubeRot = Quaternion.Euler(-90, -180, 0);

    //uj
    private bool endBool = false;
    /// <summary>
    /// X of the first column, five units past the right edge of the view.
    /// </summary>
    private float elsoOszlopX;

    //UI
    #region UI
    public GameObject startPanel;
    public UnityEngine.UI.Text startText;
    public UnityEngine.UI.Text flyCounterText;
    #endregion

    public GameObject signBoard;

    /// <summary>
    /// Projects the top-left and bottom-right screen corners at depth 10 into world space. If
    /// top-left maps to (-9, 5), upScreen is 5, leftOutOfScreen -14.5 and tubePosYMax 2. Must run
    /// before palyaKezdes, which places columns from these values.
    /// </summary>
    void tavolsagBeallito()
    {
        
        Vector3 cameraGOPos = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 10));
        Vector3 cameraGOLow = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 10));

        upScreen = cameraGOPos.y;
        leftOutOfScreen = cameraGOPos.x - 5.5f;
        elsoOszlopX = cameraGOLow.x+5;

        tubeDistanceY = 4;
        tubeDistanceX = 14;

        tubePosYMax = cameraGOPos.y - 3;
        tubePosYMin = cameraGOLow.y + 4;

        Debug.Log(" elsoOszlopX "+elsoOszlopX + "  tubePosYMax "+ tubePosYMax+ "  tubePosYMin "+ tubePosYMin);
    }

    void palyaKezdes()
    {
        // The coin may be a child of column 9's up tube; detaching it first keeps Destroy on that
        // tube from taking the coin with it.
        coinGO.transform.parent = null;
        coinGO.transform.position = new Vector3(-10000,-10000,-10000);
        flyCounterInt = 0;
        for (int i = 0; i < tubeArrLenght; i++)
        {
            if (tubeArr[i] != null)
            {
                Destroy(tubeArr[i]);
            }
        }

        //uj
        endBool = false;

        // Backgrounds go back to their start, one width (28.5) apart, the same as in Start.
        backgroundArr[0].transform.position = new Vector3(-1.5f, 1, 6.0f);
        backgroundArr[1].transform.position = new Vector3(-1.5f + backgroundWidthFloat, 1, 6.0f);

        //player setup
        playerCharacterGO.transform.position = playerCharacterGOKezdoPos;
        playerCharacterGO.transform.rotation = Quaternion.Euler(playerCharacterGOKezdoRot.x, playerCharacterGOKezdoRot.y, playerCharacterGOKezdoRot.z);
        // Kinematic so the player hangs still until tenylegesIndulas releases it.
        playerCharacterGO.GetComponent<Rigidbody>().isKinematic = true;

        for (int i = 0; i < tubeArrLenght / 2; i= i+1)
        {
            // s is the up tube's y; the down tube sits 4 lower. Column i is at elsoOszlopX + 14i,
            // so column 3 is 42 units past the first.
            float s = Random.Range(tubePosYMin, tubePosYMax);
            Debug.Log("    s "+s);
            tubeArr[i * 2] = Instantiate(upPrefab, new Vector3(elsoOszlopX + (i * tubeDistanceX), s, playerCharacterGOZ + 3.2f), tubeRot) as GameObject;
            tubeArr[i * 2].GetComponent<Rigidbody>().isKinematic = true;
            tubeArr[i * 2 + 1] = Instantiate(downPrefab, new Vector3(elsoOszlopX + (i * tubeDistanceX), s - tubeDistanceY, playerCharacterGOZ + 3.2f), tubeRot) as GameObject;
            tubeArr[i * 2 + 1].GetComponent<Rigidbody>().isKinematic = true;
            // The last column carries the coin, one unit ahead and halfway down the gap, parented
            // so it moves with the tube.
            if (i == 9)
            {
                Debug.Log("coin " + nextLeftOutTubeInd);
                coinGO.transform.parent = tubeArr[i * 2].transform;
                coinGO.transform.position = new Vector3(elsoOszlopX + (i * tubeDistanceX) + 1, s - tubeDistanceY/2, playerCharacterGOZ + 3.2f);
            }
        }
        nextLeftOutTubeInd = 0;

        // Counter that FixedUpdate cycles from 1 up to 101.
        timeCounerInt = 0;

        //x: eltoljuk balra ahol kell,
        //y: random,
        //z: balra-jobbra

        tenylegesIndulas();
    }

    /// <summary>
    /// Starts motion for a built round. Every tube slot must be filled, as palyaKezdes does just
    /// before the call.
    /// </summary>
    void tenylegesIndulas()
    {

        // If no object has this tag, the next call fails on null.
        GameObject myPet = GameObject.FindGameObjectWithTag("petGO");
        myPet.GetComponent<eyeScript>().setEye(eyeScript.EyeEnum.LookUp_Standard, int.MaxValue);

        for (int i = 0; i < tubeArrLenght; i = i + 1)
        {
            tubeArr[i].GetComponent<Rigidbody>().isKinematic = false;
            tubeArr[i].GetComponent<Rigidbody>().velocity = new Vector3(speed, 0, 0);
        }

        //kicsit lassab, parallax effekt
        for (int i = 0; i < backgroundArr.Length; i = i + 1)
        {
            backgroundArr[i].GetComponent<Rigidbody>().isKinematic = false;
            backgroundArr[i].GetComponent<Rigidbody>().velocity = new Vector3(speed / 3, 0, 0);
        }

        //player setup
        playerCharacterGO.GetComponent<Rigidbody>().isKinematic = false;

		// Clears leftover motion so each round's fall starts from rest.
		playerCharacterGO.GetComponent<Rigidbody>().velocity = Vector3.zero;
		playerCharacterGO.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        playerCharacterGO.GetComponent<Rigidbody>().useGravity = true;
    }

    /// <summary>
    /// Undoes what Start did to the pet: unparents it, shows its child objects, re-enables its
    /// colliders and shows the sign board again.
    /// </summary>
    public void beforeLeavingScene()
    {
        GameObject myPet = GameObject.FindGameObjectWithTag("petGO");
        myPet.transform.parent = null;
        myPet.transform.Find("notPet").gameObject.SetActive(true);
        myPet.transform.Find("Point light").gameObject.SetActive(true);

        signBoard.SetActive(true);

        Collider[] Colliders = myPet.GetComponentsInChildren<Collider>();
        foreach(Collider cl in Colliders)
            cl.enabled = true;

    }

    void Start()
    {
        //pet firstent activalas
        coinGO = Instantiate(coinPrefab) as GameObject;
        coinGO.transform.position = new Vector3(-10000, -10000, -10000);

        GameObject myPet = GameObject.FindGameObjectWithTag("petGO");

        // The pet rides the player at its origin for the whole scene.
        myPet.transform.parent = playerCharacterGO.transform;
        myPet.transform.localPosition = Vector3.zero;

        myPet.transform.Find("notPet").gameObject.SetActive(false);
        myPet.transform.Find("Point light").gameObject.SetActive(false);

        signBoard = GameObject.FindWithTag("signBoard");
        signBoard.SetActive(false);

        myPet.GetComponent<Animator>().runtimeAnimatorController = game1Animator;
        myPet.GetComponent<eyeScript>().setEye(eyeScript.EyeEnum.LookUp_Standard, int.MaxValue);

        // The pet's colliders are off while it rides the player, so only other colliders take part
        // in hits and passes.
        Collider[] Colliders = myPet.GetComponentsInChildren<Collider>();
        foreach (Collider cl in Colliders)
            cl.enabled = false;

        startText.text = "tap to start";

        if (NewBehaviourScript.playMusic)
        {
            soundsAudioArr[0].Play();
        }



        // A new array of two spawned backgrounds replaces whatever the field held.
        backgroundArr = new GameObject[2];
        backgroundArr[0] = (GameObject)Instantiate(backgroundPrefab, new Vector3(-1.5f, 1, 6.0f), Quaternion.Euler(-90, 180, 0));
        backgroundArr[1] = (GameObject)Instantiate(backgroundPrefab, new Vector3(-1.5f + backgroundWidthFloat, 1, 6.0f), Quaternion.Euler(-90, 180, 0));

        // Roughly twice the usual -9.81, so falls are quick between taps.
        Physics.gravity = new Vector3(0, -20.51f, 0);



        // True until the first start tap, so FixedUpdate idles and collisions cannot end a round
        // that has not begun.
        endBool = true;


        tavolsagBeallito();


        playerCharacterGO.transform.position = playerCharacterGOKezdoPos;
        playerCharacterGO.transform.rotation = Quaternion.Euler(playerCharacterGOKezdoRot.x, playerCharacterGOKezdoRot.y, playerCharacterGOKezdoRot.z);
        playerCharacterGO.GetComponent<Rigidbody>().isKinematic = true;

        flyCounterText.text = flyCounterInt + "";
        startPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Freezes tubes and backgrounds by making them kinematic and shows the panel again; the player
    /// keeps falling. A new tap on start calls palyaKezdes for a fresh round.
    /// </summary>
    void endGameNow()
    {
        endBool = true;
        if (NewBehaviourScript.playSound)
        {
            soundsAudioArr[1].Play();
        }
        for (int i = 0; i < tubeArrLenght; i = i + 1)
        {
            if (tubeArr[i] != null)
            {
                tubeArr[i].GetComponent<Rigidbody>().isKinematic = true;
            }
        }

        backgroundArr[0].GetComponent<Rigidbody>().isKinematic = true;
        backgroundArr[1].GetComponent<Rigidbody>().isKinematic = true;

        startPanel.gameObject.SetActive(true);
        // The summary uses integer division, so 19 passes give 1 XP unit and 25 give 2. Coins
        // shown are twice the XP, as OnTriggerEnter added them.
        startText.text = "Game Over\nYou got " + ((flyCounterInt/10)* NewBehaviourScript.gameXPandCOINMultiply) + " XP" + "\nand "+ 2* ((flyCounterInt / 10) * NewBehaviourScript.gameXPandCOINMultiply) + " coins.";
    }

    /// <summary>
    /// endBool keeps a second collision from ending the round again or replaying the sound.
    /// </summary>
    void OnCollisionEnter(Collision c)
    {
        Debug.Log(" hozzaert!!! ");
        if (endBool == false)
        {
            endGameNow();
        }
    }

    /// <summary>
    /// Each trigger entry counts one pass, with no check of endBool.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        flyCounterInt += 1;
        flyCounterText.text = flyCounterInt + "";
        // Every tenth trigger gives 1 XP and 2 coins times the multiplier, and 5 happiness. The
        // coin is parked far off-screen so it disappears once collected.
        if (flyCounterInt % 10 == 0) // 10 esetenkent xp
        {
            coinGO.transform.position = new Vector3(-10000, -10000, -10000);
            NewBehaviourScript.myPet.petGetXP(1 * NewBehaviourScript.gameXPandCOINMultiply);
            NewBehaviourScript.myPet.petGetHappiness(5,System.DateTime.Now);
            coinCountChange(2 * NewBehaviourScript.gameXPandCOINMultiply);
        }
        if (NewBehaviourScript.playSound)
        {
            soundsAudioArr[2].Play();
        }
        Debug.Log(" fly! " + flyCounterInt + ".");
    }

    /// <summary>
    /// Adds to the shared coin total (negative values subtract) and stores it under the "coins"
    /// key.
    /// </summary>
    public void coinCountChange(int plusMinus)
    {
        NewBehaviourScript.coins += plusMinus;
        PlayerPrefs.SetInt("coins", NewBehaviourScript.coins);
    }

    private int timeFixed = 100;
    int timeCounerInt = 0;
    /// <summary>
    /// Whether input was down on the previous physics step, so holding gives one push.
    /// </summary>
    bool touchNow = false;
    void FixedUpdate()
    {
        if (endBool == false)
        {
            if (timeCounerInt > timeFixed)
            {
                timeCounerInt = 0;
            }

            timeCounerInt += 1;

            // A push happens only on the first step where a touch or the left mouse button is
            // down.
            if (Input.touchCount > 0 || Input.GetMouseButton(0))
            {
                if (touchNow == false)
                {
                    // Clearing velocity first makes every push the same size, whatever the speed
                    // of the fall.
                    playerCharacterGO.GetComponent<Rigidbody>().velocity = Vector2.zero;
                    // Default ForceMode applies 400 along the player's negative forward axis for
                    // one physics step.
                    playerCharacterGO.GetComponent<Rigidbody>().AddForce(playerCharacterGO.transform.forward*-1 * 400);
                    touchNow = true;
                }
            }
            else
            {
                touchNow = false;
            }

            //fel ne
            if (playerCharacterGO.transform.position.y > upScreen)
            {
                // At the top edge the player is held there and stopped.
                playerCharacterGO.transform.position = new Vector3(playerCharacterGO.transform.position.x, upScreen, playerCharacterGO.transform.position.z);
                playerCharacterGO.GetComponent<Rigidbody>().velocity = Vector3.zero;
                playerCharacterGO.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            }

            // Only the leftmost column needs checking, since columns keep their order.
            if (tubeArr != null && tubeArr[nextLeftOutTubeInd * 2] != null)
            {
                if (tubeArr[nextLeftOutTubeInd * 2].transform.position.x < leftOutOfScreen)
                {
                    // Index of the column just before, wrapping around: for nextLeftOutTubeInd 0
                    // it is (0-1+10)%10 = 9, so column 0 lands 14 past column 9.
                    int lastInd = (nextLeftOutTubeInd- 1 + (tubeArrLenght / 2)) % (tubeArrLenght / 2);
                    Debug.Log(" elozo " + lastInd);


                    float newXpos = tubeArr[lastInd * 2].transform.position.x;
                    float s = Random.Range(tubePosYMin, tubePosYMax);
                    tubeArr[nextLeftOutTubeInd * 2].transform.position = new Vector3(newXpos + tubeDistanceX, s, playerCharacterGOZ + 3.2f); // come around
                    tubeArr[nextLeftOutTubeInd * 2 + 1].transform.position = new Vector3(newXpos + tubeDistanceX, s - tubeDistanceY, playerCharacterGOZ + 3.2f); // come around

                    // When column 9 comes around again, the coin is parented to it and placed in
                    // its gap again.
                    if (nextLeftOutTubeInd == 9)
                    {
                        Debug.Log("coin " + nextLeftOutTubeInd);
                        coinGO.transform.parent = tubeArr[nextLeftOutTubeInd * 2].transform;
                        coinGO.transform.position = new Vector3(newXpos + tubeDistanceX + 1, s - tubeDistanceY/2, playerCharacterGOZ + 3.2f);
                    }

                    // Moves the ring on, with 9 wrapping to 0.
                    nextLeftOutTubeInd = (nextLeftOutTubeInd + 1) % (tubeArrLenght / 2);

                    Debug.Log("  nextLeftOutTubeInd " + nextLeftOutTubeInd);

                    // Backgrounds are checked only when a column is recycled. Whichever one has
                    // passed x -25 is placed one width to the right of the other.
                    if (backgroundArr[1].transform.position.x < -25)
                    {
                        backgroundArr[1].transform.position = new Vector3(backgroundArr[0].transform.position.x + backgroundWidthFloat, backgroundArr[1].transform.position.y, backgroundArr[1].transform.position.z);
                    }
                    else
                    {
                    if (backgroundArr[0].transform.position.x < -25)
                    {
                            backgroundArr[0].transform.position = new Vector3(backgroundArr[1].transform.position.x + backgroundWidthFloat, backgroundArr[1].transform.position.y, backgroundArr[1].transform.position.z);
                        }
                    }

                }
                
            }

        }
    }

    #region gombMuveletek
    
    /// <summary>
    /// Builds and starts a round, then hides the panel and shows the zero count.
    /// </summary>
    public void tapToStartButtonClick()
    {
        palyaKezdes();
        startPanel.gameObject.SetActive(false);


        flyCounterText.text = flyCounterInt + "";
    }

    /// <summary>
    /// The pet must be restored before the scene changes; the scene is loaded by name.
    /// </summary>
    public void backToMainSceneButtonClick()
    {
        beforeLeavingScene();
        Application.LoadLevel("gameScene");
    }
    #endregion
}
