// Stand-in for the phone's share sheet plug-in: shares nothing, it says what it would share.
using UnityEngine;

public static class PelreVelSocial {
	public static void PresentActivitySheetWithImageAndText(Texture2D image, string text) {
		Debug.Log("share sheet: \"" + text + "\" with a " + image.width + "x" + image.height + " image");
	}
}
