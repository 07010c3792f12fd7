using UnityEngine;
using System.IO;

public class shareScreenShotScript : MonoBehaviour {
	private static GameObject guiCamera;
	private static bool captured;
	private bool wwwDoing;
	private WWW www;
	private static Texture2D screenShot;
	private static string textToShare;

	void Start() {
		captured = false;
		wwwDoing = false;
		guiCamera = GameObject.FindGameObjectWithTag ("guiCamera").gameObject;
	}

	private static string fileName = "screenshot.png";

	static public void screenShotShareNow(string t) {
		// Hides the overlay before capture; Update turns it back on only after loading completes.
		guiCamera.SetActive (false);
		Application.CaptureScreenshot (fileName);
		captured = true;

		textToShare = t;
		Debug.Log("TAKE SCREENSHOT: " + Application.persistentDataPath + " text: " + textToShare);
	}
		

	void Update() {
		// The screenshot file is polled for rather than assumed ready, and wwwDoing keeps a second
		// load request from starting.
		if (captured && !wwwDoing && File.Exists (Path.Combine (Application.persistentDataPath, fileName))) {
			Debug.Log ("File Exists " + Path.Combine(Application.persistentDataPath, fileName));
			www = new WWW("file://" + Path.Combine(Application.persistentDataPath, fileName));
			wwwDoing = true;
		}

		if (captured && wwwDoing) {
			Debug.Log ("wwwDoing");
			if (www.isDone) {
				Debug.Log ("www.isDone");
				Debug.Log (www.error);
				guiCamera.SetActive (true);
				screenShot = www.texture;
				PelreVelSocial.PresentActivitySheetWithImageAndText (screenShot, textToShare);
				Destroy (screenShot);
				www.Dispose ();
				File.Delete (Path.Combine(Application.persistentDataPath, fileName));
				// Clearing both flags lets the next share begin from the polling phase.
				captured = false;
				wwwDoing = false;
			}
		}
	}
}
