/*
 * Checks the smaller visual and interface scripts one at a time: GUI textures sized to the screen
 * and hidden during pause, a fire light, a timed flash and rotation, removal of a rigidbody on
 * trigger, the sound toggle, sprite stretching and the sign-in message. Each test builds the
 * objects a script expects under the names it uses, steps frames through Host, and asserts on what
 * the script changed.
 */
using UnityEngine;
using Xunit;

public class EffectTests : LevelTest
{
	[Fact]
	public void GuiFitsTheScreenWidthAndHidesWhilePaused()
	{
		// 640 by 360 is half the 1280 by 720 default. The 128 by 64 insets are expected to halve
		// to 64 by 32, the promo to become 320 by 160 (half the screen width), and the plane's
		// scale to halve from 2 to 1.
		Host.SetScreen(640, 360);
		GameObject killText = Texture("KillText");
		killText.AddComponent<adjKillTexts>();
		GameObject bar = Texture("bar");
		bar.AddComponent<selfAdjustRender>();
		Texture("promo").AddComponent<promoAllignment>();
		GameObject plane = new GameObject("Plane");
		plane.transform.localScale = new Vector3(2, 2, 2);
		plane.AddComponent<PlaneController>();
		Host.Frame(0.02f);
		Assert.Equal(new Rect(0, 0, 64, 32), killText.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 64, 32), bar.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 320, 160), GameObject.Find("promo").guiTexture.pixelInset);
		Assert.Equal(new Vector3(1, 1, 1), plane.transform.localScale);
		FPSInputController.Gamepause = true;
		Host.Frame(0.02f);
		// While Gamepause is set, both textures must be hidden, and they must return once it
		// clears.
		Assert.False(killText.guiTexture.enabled || bar.guiTexture.enabled);
		FPSInputController.Gamepause = false;
		Host.Frame(0.02f);
		Assert.True(killText.guiTexture.enabled && bar.guiTexture.enabled);
	}

	[Fact]
	public void HealthBarKeepsItsSizeOnTheUpgradePage()
	{
		InLevel("UpgradePage");
		Host.SetScreen(640, 360);
		GameObject bar = Texture("bar");
		bar.AddComponent<selfAdjustRender>();
		Host.Frame(0.02f);
		// On a level named UpgradePage, the bar keeps its 128 width even on the smaller screen.
		Assert.Equal(128, bar.guiTexture.pixelInset.width);
	}

	[Fact]
	public void FireLightsOnPressAndGoesOutOnRelease()
	{
		Light light = new GameObject("Fire").AddComponent<Light>();
		light.gameObject.AddComponent<FireEffect>();
		// A press sets intensity 8 and a release sets 0. A later press must leave a manually set 6
		// unchanged.
		Host.Press(10, 10);
		Host.Frame(0.02f);
		Assert.Equal(8, light.intensity);
		Host.Release();
		Host.Frame(0.02f);
		Assert.Equal(0, light.intensity);
		light.intensity = 6;
		Host.Press(10, 10);
		Host.Frame(0.02f);
		Assert.Equal(6, light.intensity);
	}

	[Fact]
	public void FlashGoesAfterOneAndAHalfSeconds()
	{
		GameObject flash = new GameObject("Flash");
		flash.AddComponent<SelfDestructFlash>();
		// The flash must survive 1.5 seconds and be gone by 1.6.
		Run(1.5f);
		Assert.True(flash);
		Run(0.1f);
		Assert.False(flash);
	}

	[Fact]
	public void TriggerRemovesTheRigidbody()
	{
		GameObject gun = new GameObject("Gun");
		gun.AddComponent<Rigidbody>();
		gun.AddComponent<SelfRemoveRigidBody>();
		gun.SendMessage("OnTriggerEnter");
		Host.Frame(0.02f);
		// The rigidbody is checked after a frame, because Unity's Destroy takes effect at the end
		// of the frame.
		Assert.False(gun.rigidbody);
	}

	[Fact]
	public void RotationPausesAndResumes()
	{
		Transform spinner = new GameObject("Spinner").AddComponent<rotateMe>().transform;
		// Rotation is expected to be still for the first 0.85 seconds, then to run, stop and run
		// again in half-second windows.
		Run(0.85f);
		Assert.Equal(Quaternion.identity, spinner.rotation);
		Run(0.5f);
		Assert.NotEqual(Quaternion.identity, spinner.rotation);
		Run(0.5f);
		Quaternion stopped = spinner.rotation;
		Run(0.5f);
		Assert.Equal(stopped, spinner.rotation);
		Run(0.5f);
		Assert.NotEqual(stopped, spinner.rotation);
	}

	[Fact]
	public void TapOnTheSoundIconSwapsItsTexture()
	{
		GameObject icon = Texture("Sound");
		SpriteChanger changer = icon.AddComponent<SpriteChanger>();
		changer.soundOn = new Texture();
		changer.soundOff = icon.guiTexture.texture = new Texture();
		// A tap at (10, 10) misses the icon at the screen centre and must not swap. Each tap on
		// the icon swaps between soundOn and soundOff.
		Tap(10, 10);
		Assert.Same(changer.soundOff, icon.guiTexture.texture);
		Tap(icon);
		Assert.Same(changer.soundOn, icon.guiTexture.texture);
		Tap(icon);
		Assert.Same(changer.soundOff, icon.guiTexture.texture);
	}

	[Fact]
	public void SpriteStretchesToTheCameraView()
	{
		GameObject camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographicSize = 5;
		GameObject background = new GameObject("Background");
		background.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = new Vector3(2, 1, 0) } };
		SpriteStretch stretch = background.AddComponent<SpriteStretch>();
		stretch.stretchDirection = SpriteStretch.Stretch.Both;
		stretch.offset = new Vector2(0.5f, 0);
		Host.Frame(0.02f);
		// Orthographic size 5 gives a view 10 units high and 10 / 720 × 1280 ≈ 17.78 wide. The
		// sprite is 2 by 1, so x is 17.78 / 2 + 0.5 offset ≈ 9.39 and y is 10.
		Assert.Equal(new Vector3(10f / 720 * 1280 / 2 + 0.5f, 10, 1), background.transform.localScale);
	}

	[Fact]
	public void SignInMessageRecordsTheSignIn()
	{
		// isSignG is static and survives between tests, so it is cleared before the message.
		GSConfig.isSignG = false;
		GameObject service = new GameObject("GSConfig");
		service.AddComponent<GSConfig>();
		service.SendMessage("authenticationSucceededEvent", "player");
		Assert.True(GSConfig.isSignG);
	}
}
