// The start: a console host that does the engine's part. It builds the two scenes as their scene
// files would lay them out, with the inspector fields filled, starts gameScene and drives it from
// commands typed one a line (see the README).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Registers both scene builders, asks for gameScene and builds it with one frame before
	/// reading any command. Each trimmed line is split into at most four words and run; an error is
	/// printed and the loop goes on. The loop ends at end of input or on "quit", and
	/// PlayerPrefs.Save then writes the prefs file.
	/// </summary>
	public static void Main () {
		register();
		Application.LoadLevel("gameScene");
		load();
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";) {
			try {
				// With a limit of four, the last word keeps any further spaces, so a text argument
				// to click may contain spaces.
				command(line.Trim().Split(' ', 4));
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
			// Runs even after a failed command, so a LoadLevel asked for during the command is
			// carried out before the next line is read.
			load();
		}
		// The engine saves PlayerPrefs on quit.
		PlayerPrefs.Save();
	}

	public static void register () {
		// LoadPending calls these builders by name after dropping every root object not kept by
		// DontDestroyOnLoad.
		Engine.scenes["gameScene"] = gameScene;
		Engine.scenes["miniGame1"] = miniGame1;
	}

	/// <summary>
	/// A scene asked for is built and runs its first frame before the user can act.
	/// </summary>
	public static void load () {
		// The one frame gives the new scene's scripts Awake and Start, plus one FixedUpdate and
		// Update.
		if (Engine.LoadPending()) {
			Engine.Frame();
		}
	}

	static void command (string[] w) {
		switch (w[0]) {
		case "":
			break;
		case "tick":
			// Each frame is 0.02 s of fixed time, so "tick 50" is one second; a missing or
			// non-numeric count throws and Main prints it.
			for (int i = int.Parse(w[1]); i > 0; i--) {
				Engine.Frame();
			}
			break;
		case "hold":
		case "release":
			// Only button 0 is set, and it stays down over any number of ticks until "release".
			Input.mouseButtons[0] = w[0] == "hold";
			break;
		case "click":
			click(find(w[1]), w[2], w.Length > 3 ? w[3] : null);
			break;
		case "trigger":
		case "collide":
			foreach (MonoBehaviour c in find(w[1]).GetComponents<MonoBehaviour>()) {
				// Every script on the object gets the call with a null argument; Send skips
				// scripts without that method.
				Engine.Send(c, w[0] == "trigger" ? "OnTriggerEnter" : "OnCollisionEnter", new object[] { null });
			}
			break;
		case "enter":
		case "exit":
			Animator animator = find(w[1]).GetComponent<Animator>();
			// The third word is a type name in the scripts' assembly; a fresh instance is made for
			// each command.
			Type type = typeof(NewBehaviourScript).Assembly.GetType(w[2]) ?? throw new Exception("no animator behaviour " + w[2]);
			StateMachineBehaviour b = (StateMachineBehaviour)Activator.CreateInstance(type);
			if (w[0] == "enter") {
				b.OnStateEnter(animator, new AnimatorStateInfo(), 0);
			} else {
				b.OnStateExit(animator, new AnimatorStateInfo(), 0);
			}
			break;
		case "show":
			Console.WriteLine("scene " + Engine.sceneName);
			foreach (GameObject go in Engine.objects) {
				Text t = go.GetComponent<Text>();
				if (go.activeInHierarchy) {
					// Only active objects are listed; Text objects also show their text, with
					// newlines escaped, and their colour.
					Console.WriteLine(go.name + " " + go.transform.position + (t == null ? "" : " \"" + t.text.Replace("\n", "\\n") + "\" " + t.color));
				}
			}
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}

	static GameObject find (string name) {
		// Inactive objects and prefabs are not in the active scene list, so no command can reach
		// them.
		return GameObject.Find(name) ?? throw new Exception("no active object " + name);
	}

	/// <summary>
	/// A UI button: the method on the first script of the object that has it, with an int or text
	/// argument.
	/// </summary>
	static void click (GameObject go, string method, string arg) {
		// The first script with a public method of that name wins. "5" becomes an int for an int
		// parameter. A missing argument for a value-type parameter makes the conversion throw.
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>()) {
			MethodInfo m = c.GetType().GetMethod(method);
			if (m != null) {
				ParameterInfo[] p = m.GetParameters();
				Engine.Send(c, method, p.Length == 0 ? new object[0] : new object[] { Convert.ChangeType(arg, p[0].ParameterType) });
				return;
			}
		}
		throw new Exception("no method " + method + " on " + go.name);
	}

	/// <summary>
	/// The pet, the sign board and NewB are built again on each load of gameScene. The kept copies
	/// from the first load then destroy these in Start.
	/// </summary>
	static void gameScene () {
		GameObject pet = new GameObject("pet", typeof(Renderer), typeof(Animator), typeof(Collider));
		pet.tag = "petGO";
		pet.transform.position = new Vector3(0, -1, 0);
		pet.GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { name = "pet" };
		eyeScript eyes = pet.AddComponent<eyeScript>();
		eyes.eyeRenderer = pet.GetComponent<Renderer>();
		// Seventeen blank 1x1 textures, named main0 to main16.
		eyes.main = textures("main");
		eyes.blend = textures("blend");
		child("notPet", pet);
		child("Point light", pet);

		GameObject board = new GameObject("signBoard");
		board.tag = "signBoard";
		board.transform.position = new Vector3(0, 3, 0);

		// The three scripts are added before NewBehaviourScript, so their Start and Update run
		// before its own in each frame.
		GameObject newB = new GameObject("NewB", typeof(materialLoaderScript), typeof(purchasableArrsScript), typeof(PetDataJSonScript));
		newB.tag = "NewB";
		NewBehaviourScript n = newB.AddComponent<NewBehaviourScript>();
		n.petGO = pet;
		n.signBoard = board;
		n.coinsText = text("coins", board);
		n.levelText = text("level", board);
		n.nextLevelText = text("nextLevel", board);
		n.happinessText = text("happiness", board);
		n.cleanlinessText = text("cleanliness", board);
		n.toiletText = text("toilet", board);
		n.relaxedText = text("relaxed", board);
		n.satietyText = text("satiety", board);
		n.levelUpText = text("levelUp", board);
		n.levelUpText.gameObject.AddComponent<textColor>();
		// Children of a kept root are not dropped on a load, so these sounds, like the coin icon,
		// last as long as their root.
		n.levelUpSound = child("levelUpSound", newB, typeof(AudioSource)).GetComponent<AudioSource>();
		n.sleepSound = child("sleepSound", newB, typeof(AudioSource)).GetComponent<AudioSource>();
		child("coinIcon", board, typeof(rotateCoinScript));

		// These roots are not kept, so every gameScene load rebuilds them.
		new GameObject("admobObject", typeof(admobshower));
		new GameObject("inApp", typeof(inAppScript));
		new GameObject("guiCamera").tag = "guiCamera";
		new GameObject("share", typeof(shareScreenShotScript));
		new GameObject("basket").transform.position = new Vector3(4, -3, 0);
		new GameObject("rainbow", typeof(RectTransform), typeof(rainbowRotator));
		mainCamera();
	}

	static void miniGame1 () {
		mainCamera();
		GameObject player = new GameObject("player", typeof(Rigidbody), typeof(Collider));
		miniGame1Script game = player.AddComponent<miniGame1Script>();
		game.playerCharacterGO = player;
		game.soundsAudioArr = new AudioSource[3];
		string[] sounds = { "music", "hitSound", "passSound" };
		// Fixed order: index 0 is music, 1 hitSound, 2 passSound.
		for (int i = 0; i < 3; i++) {
			game.soundsAudioArr[i] = child(sounds[i], player, typeof(AudioSource)).GetComponent<AudioSource>();
		}
		game.game1Animator = new RuntimeAnimatorController { name = "miniGame1" };
		game.coinPrefab = prefab("coin");
		game.upPrefab = prefab("upperTube");
		game.downPrefab = prefab("lowerTube");
		game.backgroundPrefab = prefab("background");
		game.startPanel = new GameObject("startPanel");
		// As a child of startPanel, the text is hidden whenever the panel is set inactive.
		game.startText = text("startText", game.startPanel);
		game.flyCounterText = new GameObject("flyCounter", typeof(Text)).GetComponent<Text>();
	}

	static GameObject child (string name, GameObject parent, params Type[] components) {
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent.transform;
		// The parent setter keeps the world position, so the zero local position is set after it.
		// A child of the board then sits at (0, 3, 0).
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	static Text text (string name, GameObject parent) {
		return child(name, parent, typeof(Text)).GetComponent<Text>();
	}

	static Texture[] textures (string name) {
		Texture[] blank = new Texture[17];
		for (int i = 0; i < blank.Length; i++) {
			blank[i] = new Texture2D(1, 1) { name = name + i };
		}
		return blank;
	}

	/// <summary>
	/// The mini game's prefabs: moved by their velocity alone.
	/// </summary>
	static GameObject prefab (string name) {
		GameObject go = new GameObject(name, typeof(Rigidbody));
		// Without gravity, each frame moves the copy by its velocity times 0.02 only.
		go.GetComponent<Rigidbody>().useGravity = false;
		return Engine.Prefab(go);
	}

	static void mainCamera () {
		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
	}
}
