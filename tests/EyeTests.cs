/*
 * Checks the eye poses that eyeScript puts on the pet's renderer material. setEye and addEye build
 * a queue of poses, each held for a number of ticks, and Game.tick moves through that queue one
 * frame at a time. The second test covers the mirrored other-side poses and the sleep pose.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The pet's eye poses on its renderer; main textures go to the blend slot and blend textures to
/// the main slot.
/// </summary>
public class EyeTests {

	[Fact]
	public void poses_queue_each_holds_its_count_plus_one_tick_and_an_empty_queue_looks_center () {
		NewBehaviourScript newB = Game.inGameScene();
		eyeScript eyes = newB.petGO.GetComponent<eyeScript>();
		Material m = eyes.eyeRenderer.material;
		// The first pose is held for 1 + 1 = 2 ticks and the queued pose for 0 + 1 = 1 tick; the
		// test expects textures 5 and 15 for them.
		eyes.setEye(eyeScript.EyeEnum.LookDown_Hunyor, 1);
		eyes.addEye(eyeScript.EyeEnum.LookUp_Szomoru, 0);
		Assert.Same(eyes.blend[5], m.GetTexture("_MainTex"));
		Assert.Same(eyes.main[5], m.GetTexture("_BlendTex"));
		Game.tick(1);
		Assert.Same(eyes.blend[5], m.GetTexture("_MainTex"));
		// On the second tick the count-1 pose has run out, so the queued pose (texture 15) takes
		// over.
		Game.tick(1);
		Assert.Same(eyes.blend[15], m.GetTexture("_MainTex"));
		// On the third tick the queue is empty, so the eyes fall back to LookCenter_Standard.
		Game.tick(1);
		Assert.Same(eyes.blend[(int)eyeScript.EyeEnum.LookCenter_Standard], m.GetTexture("_MainTex"));
	}

	[Fact]
	public void other_side_poses_mirror_the_side_textures_and_sleep_uses_texture_16 () {
		NewBehaviourScript newB = Game.inGameScene();
		eyeScript eyes = newB.petGO.GetComponent<eyeScript>();
		Material m = eyes.eyeRenderer.material;
		// The other-side pose reuses the side pose's textures and flips both slots by setting
		// their x texture scale to -1.
		eyes.setEye(eyeScript.EyeEnum.LookOtherSide_Szomoru, 5);
		Assert.Same(eyes.main[(int)eyeScript.EyeEnum.LookSide_Szomoru], m.GetTexture("_BlendTex"));
		Assert.Equal(-1, m.GetTextureScale("_MainTex").x);
		Assert.Equal(-1, m.GetTextureScale("_BlendTex").x);
		eyes.setEye(eyeScript.EyeEnum.sleep, 5);
		Assert.Same(eyes.blend[16], m.GetTexture("_MainTex"));
	}
}
