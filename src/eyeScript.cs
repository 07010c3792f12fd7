/*
 * Drives an eye material from a queue of (eye look, duration) pairs. Each FixedUpdate counts down
 * the entry at the head of the queue. When that count goes below zero, the entry is dropped and
 * the next entry's textures are applied, falling back to LookCenter_Standard once the queue is
 * empty. setEye replaces the queue and applies it at once, while addEye only appends, so appended
 * looks appear after the earlier ones run out.
 */
using UnityEngine;
using System.Collections.Generic;

public class eyeScript : MonoBehaviour {

	public enum EyeEnum{
		LookCenter_Haragos,
		LookCenter_Hunyor,
		LookCenter_Standard,
		LookCenter_Szomoru,
		LookDown_Haragos,
		LookDown_Hunyor,
		LookDown_Standard,
		LookDown_Szomoru,
		LookSide_Haragos,
		LookSide_Hunyor,
		LookSide_Standard,
		LookSide_Szomoru,
		LookUp_Haragos,
		LookUp_Hunyor,
		LookUp_Standard,
		LookUp_Szomoru,
		LookOtherSide_Haragos,
		LookOtherSide_Hunyor,
		LookOtherSide_Standard,
		LookOtherSide_Szomoru,
		sleep
	}


	public class eyeTimePair{
		public EyeEnum whicheye;
		public int numberOfFixedUpdates;

		public eyeTimePair(EyeEnum whicheye , int numberOfFixedUpdates){
			this.whicheye = whicheye;
			this.numberOfFixedUpdates = numberOfFixedUpdates;
		}

	}

	public Renderer eyeRenderer;

	public Texture[] main;

	public Texture[] blend;

	List<eyeTimePair> myEyeTimePairList;


	void FixedUpdate () {
	
		if (myEyeTimePairList == null) {
			return;
		}

		if (myEyeTimePairList.Count == 0) {
			return;
		}


		// An entry set with 2 stays visible for three steps: 2→1, 1→0, 0→-1, and it is removed at
		// -1.
		myEyeTimePairList [0].numberOfFixedUpdates--;

		if (myEyeTimePairList [0].numberOfFixedUpdates < 0) {
			myEyeTimePairList.RemoveAt(0);

			setTextures();
		}

	}

	void setTextures(){

		int actEyeInt = (int)EyeEnum.LookCenter_Standard;

		if (myEyeTimePairList.Count > 0) {
			actEyeInt = (int)myEyeTimePairList[0].whicheye;
		}


		// Slots 0–15 cover four directions times four moods, so main and blend need at least 17
		// entries. LookOtherSide values 16–19 reuse the LookSide textures 8–11, mirrored by an x
		// scale of -1, and sleep (value 20) maps to slot 16.
		if (actEyeInt == (int)EyeEnum.sleep) {
			
			actEyeInt = 16;
			
		} else if (actEyeInt > 15 && actEyeInt < 20) {
			
			actEyeInt -= 8;
			
			eyeRenderer.material.SetTextureScale ("_MainTex", new Vector2 (-1f, 1f));
			eyeRenderer.material.SetTextureScale ("_BlendTex", new Vector2 (-1f, 1f));
			
		} else {

			eyeRenderer.material.SetTextureScale ("_MainTex", new Vector2 (1f, 1f));
			eyeRenderer.material.SetTextureScale ("_BlendTex", new Vector2 (1f, 1f));
			
		}
		
		
		
		eyeRenderer.material.SetTexture ("_MainTex", blend [actEyeInt]);
		eyeRenderer.material.SetTexture ("_BlendTex", main [actEyeInt]);


	}

	void Awake(){
		
		myEyeTimePairList = new List<eyeTimePair> ();
		

		
		setTextures ();
		
	}



	public void setEye(EyeEnum whicheye ,int numberOfFixedUpdates){

		myEyeTimePairList.Clear ();

		myEyeTimePairList.Add (new eyeTimePair (whicheye, numberOfFixedUpdates));



		setTextures ();

	}
	

	public void setEye(List<eyeTimePair> eyeTimePairList){
		// The caller's list object itself becomes the queue, so FixedUpdate decrements and removes
		// entries in that same list.
		myEyeTimePairList = eyeTimePairList;


		setTextures ();

	}

	public void addEye(EyeEnum whicheye ,int numberOfFixedUpdates){
		
		myEyeTimePairList.Add (new eyeTimePair (whicheye, numberOfFixedUpdates));

		
	}
	

	public void addEye(List<eyeTimePair> eyeTimePairList){

		for (int i = 0; i<eyeTimePairList.Count; i++) {
			myEyeTimePairList.Add (eyeTimePairList[i]);

		}




	}



}
