using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job of the scripts, reached as the game reaches it: by the stand-in's frames and by
/// SendMessage. The engine's state is static, so these tests run in turn, each in a clean world.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one. Loop.Reset clears
	/// objects, routines, time, loads, prefs, quality and GUI colour, but not FadeInOut's statics.
	/// Those are zeroed here so the static constructor's -1 and 0.3 don't carry over. Tests can
	/// then read 0 as "no script touched the fade".
	/// </summary>
	public GameTests()
	{
		Loop.Reset();
		FadeInOut.fadeDir = 0;
		FadeInOut.fadeSpeed = 0;
	}

	/// <summary>Runs quarter-second frames up to and including the one that starts at t.</summary>
	static void RunTo(float t)
	{
		// The comparison includes the frame that starts exactly at t. From time 0, RunTo(1) runs
		// frames at 0, 0.25, 0.5, 0.75 and 1 and leaves Time.time at 1.25. Quarter sums are exact
		// binary fractions, so these times never drift.
		while (Time.time <= t)
			Loop.Frame(0.25f);
	}

	/// <summary>Runs hundredth-second frames until done holds, for a second at most, and gives the time then.</summary>
	static float Until(Func<bool> done)
	{
		// done is checked before each frame, so if it already holds no frame runs and the current
		// time comes back. Capping at 100 frames ends a condition that never holds after one
		// simulated second. Hundredths aren't exact in binary, so callers assert ranges rather
		// than exact times.
		for (int frame = 0; frame < 100 && !done(); frame++)
			Loop.Frame(0.01f);
		return Time.time;
	}

	static T With<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// AddComponent is generic with a new() constraint, so a script type that is only known at run
	/// time, as in the theories' data, has to be added through reflection.
	/// </summary>
	static void Add(GameObject obj, Type script) =>
		typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(obj, null);

	/// <summary>
	/// Gives a door exactly the three components the door tests read back: the collider's enabled
	/// flag, the source's played clip and the animation's playing clip.
	/// </summary>
	static GameObject DoorObject()
	{
		GameObject door = new GameObject("Door");
		door.AddComponent<Collider>();
		door.AddComponent<AudioSource>();
		door.AddComponent<Animation>();
		return door;
	}

	[Fact]
	public void ChangeGraphicsStoresAndAppliesTheLevel()
	{
		GameObject menu = new GameObject("menu");
		menu.AddComponent<ChangeGraphics>();
		// Each message is a direct call with no frame between, so the stored int and the quality
		// level must both change within the call itself.
		foreach (var (message, stored, level) in new[] { ("Low", 1, QualityLevel.Fast), ("Medium", 2, QualityLevel.Good), ("High", 3, QualityLevel.Fantastic) })
		{
			menu.SendMessage(message);
			Assert.Equal((stored, level), (PlayerPrefs.GetInt("qualitysettings"), QualitySettings.currentLevel));
		}
	}

	[Fact]
	public void LightFlickerTurnsTheLightOnAndOffAtRandom()
	{
		Flicker<LightFlicker>();
		Flicker<LightFlickerAlt>();
	}

	static void Flicker<T>() where T : MonoBehaviour, new()
	{
		Light light = With<Light>("lamp");
		// dynamic lets one body set the same-named fields on two script types that share no
		// declared type.
		dynamic flicker = light.gameObject.AddComponent<T>();
		flicker.minLightIntensity = 0.6f;
		flicker.maxLightIntensity = 0.62f;
		flicker.minFlickerSpeed = 0.1f;
		flicker.maxFlickerSpeed = 0.12f;
		// The light starts off, so only the script's first frame can turn it on. The off and on
		// intervals are checked with bounds slightly wider than the 0.1–0.12 speed range, because
		// a change is seen only at the end of a 0.01 s frame.
		light.enabled = false;
		float start = Time.time;
		Loop.Frame(0.01f);
		Assert.True(light.enabled);
		Assert.InRange(light.intensity, 0.6f, 0.62f);
		float offAt = Until(() => !light.enabled);
		Assert.InRange(offAt - start, 0.1f, 0.15f);
		Assert.InRange(Until(() => light.enabled) - offAt, 0.09f, 0.14f);
	}

	[Theory]
	[InlineData(typeof(MainMenuLoader), "MainMenu", 2)]
	[InlineData(typeof(Dead), "MainMenu", 8)]
	[InlineData(typeof(Intro), "LoadLevel1", 30)]
	[InlineData(typeof(Loadlevel1), "Level1", 3)]
	[InlineData(typeof(Loadlevel2), "Level2", 3)]
	[InlineData(typeof(Loadlevel3), "Level3", 3)]
	[InlineData(typeof(Loadlevel4), "Level4", 3)]
	public void TimedScenesLoadTheirLevelOnTime(Type script, string level, float seconds)
	{
		Add(new GameObject("loader"), script);
		// RunTo(seconds - 0.25) stops with Time.time equal to seconds, having run only frames that
		// start before it. For Intro at 30, frames 0 to 29.75 must not load. The next RunTo runs
		// just the frame at 30, which must.
		RunTo(seconds - 0.25f);
		Assert.Null(Application.loadedLevelName);
		RunTo(seconds);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void NextLevelLoadFadesAndLoadsOnceThePlayerIsNear()
	{
		StringWriter log = new StringWriter();
		// The console is captured so the test can count how many times "Loading complete" is
		// logged.
		Console.SetOut(log);
		NextLevelLoad exit = With<NextLevelLoad>("exit");
		exit.nextLevel = "Level2";
		exit.player = new GameObject("Player").transform;
		// A player 6 units above the exit's default position leaves the fade alone; at 5.9 the
		// next frame starts it.
		exit.player.position = new Vector3(0, 6, 0);
		Loop.Frame(0.25f);
		Assert.Equal(0, FadeInOut.fadeDir);
		exit.player.position = new Vector3(0, 5.9f, 0);
		Loop.Frame(0.25f);
		Assert.Equal((1, 0.2f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Assert.Null(Application.loadedLevelName);
		// The fade starts in one frame, but the level name and the log line appear only after the
		// frame that follows.
		Assert.DoesNotContain("Loading complete", log.ToString());
		Loop.Frame(0.25f);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Contains("Loading complete", log.ToString());
		Loop.Frame(0.25f);
		// A further frame with the player still near must not load or log again, so exactly one
		// line may match.
		Assert.Single(log.ToString().Split(Environment.NewLine), "Loading complete");
	}

	[Fact]
	public void WinLevelFadesAndLoadsWinFourSecondsAfterThePlayerIsNear()
	{
		WinLevel exit = With<WinLevel>("exit");
		exit.player = new GameObject("Player").transform;
		exit.player.position = new Vector3(6, 0, 0);
		RunTo(1);
		Assert.Equal(0, FadeInOut.fadeDir);
		exit.player.position = new Vector3(5.9f, 0, 0);
		// The player moves at 1.25 s. RunTo(5) ends at 5.25 with the fade set and still no load.
		// The frame at 5.25 then loads Win, four seconds on.
		RunTo(5);
		Assert.Equal((1, 0.2f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Assert.Null(Application.loadedLevelName);
		RunTo(5.25f);
		Assert.Equal("Win", Application.loadedLevelName);
		// Once Win is loaded, a frame must not push the fade back to 1.
		FadeInOut.fadeDir = -1;
		Loop.Frame(0.25f);
		Assert.Equal(-1, FadeInOut.fadeDir);
	}

	[Fact]
	public void NightVisionSwitchesCamerasAndSoundsInTurn()
	{
		NightVisionCamera vision = With<NightVisionCamera>("Player");
		vision.FPSCamera = With<Camera>("FPS camera");
		vision.NVCamera = With<Camera>("NV camera");
		vision.NVCamera.enabled = false;
		vision.SoundListener = With<AudioSource>("listener");
		vision.SoundNVCameraOn = new AudioClip();
		vision.SoundNVCameraOff = new AudioClip();
		vision.gameObject.SendMessage("cameraon");
		Assert.Equal((false, true), (vision.FPSCamera.enabled, vision.NVCamera.enabled));
		Assert.Equal((vision.SoundNVCameraOn, 1f), (vision.SoundListener.played, vision.SoundListener.playedVolume));
		vision.gameObject.SendMessage("cameraon");
		Assert.Equal((true, false), (vision.FPSCamera.enabled, vision.NVCamera.enabled));
		Assert.Equal((vision.SoundNVCameraOff, 0.5f), (vision.SoundListener.played, vision.SoundListener.playedVolume));
	}

	[Fact]
	public void BunkerDoorTurnsTheHandlesInOrderThenOpensAndClosesInReverse()
	{
		OpenBunkerDoor bunker = With<OpenBunkerDoor>("bunker");
		// Index 0 is the door and 1 to 4 are the handles. opens and closes use the same order, so
		// Playing(i) compares against opens[i] or closes[i].
		GameObject[] parts = { bunker.Door = DoorObject(), bunker.Ruchka1 = DoorObject(), bunker.Ruchka2 = DoorObject(), bunker.Ruchka3 = DoorObject(), bunker.Ruchka4 = DoorObject() };
		AnimationClip Clip(float length) => new AnimationClip { length = length };
		AnimationClip[] opens = { bunker.DoorOpen = Clip(2), bunker.AnimateRuchka1Open = Clip(0.5f), bunker.AnimateRuchka2Open = Clip(0.5f), bunker.AnimateRuchka3Open = Clip(0.5f), bunker.AnimateRuchka4Open = Clip(0.5f) };
		AnimationClip[] closes = { bunker.DoorClose = Clip(2), bunker.AnimateRuchka1Close = Clip(0.5f), bunker.AnimateRuchka2Close = Clip(0.5f), bunker.AnimateRuchka3Close = Clip(0.5f), bunker.AnimateRuchka4Close = Clip(0.5f) };
		(bunker.switchSound1, bunker.switchSound2, bunker.openSound, bunker.closeSound) = (new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip());
		AnimationClip Playing(int part) => parts[part].GetComponent<Animation>().playing;
		AudioClip Sounded(int part) => parts[part].GetComponent<AudioSource>().played;
		Collider doorCollider = bunker.Door.GetComponent<Collider>();

		bunker.gameObject.SendMessage("opendoor");
		for (int handle = 1; handle <= 4; handle++)
		{
			Assert.Equal(opens[handle], Playing(handle));
			Assert.Equal(handle % 2 == 1 ? bunker.switchSound1 : bunker.switchSound2, Sounded(handle));
			// Each handle clip lasts 0.5 s. A quarter before its end, the next part must still be
			// idle, with (4 + 1) % 5 wrapping to the door. For handle 2, part 3 is checked at 0.75
			// and the loop moves on at 1.
			RunTo(handle * 0.5f - 0.25f);
			Assert.Null(Playing((handle + 1) % 5));
			RunTo(handle * 0.5f);
		}
		Assert.Equal((opens[0], bunker.openSound, false), (Playing(0), Sounded(0), doorCollider.enabled));
		// The door's 2 s clip starts at 2, so it still counts as closed after the frame at 3.75
		// and opens with the frame at 4.
		RunTo(3.75f);
		Assert.True(bunker.dclosed);
		RunTo(4);
		Assert.Equal((false, true), (bunker.dclosed, doorCollider.enabled));

		bunker.gameObject.SendMessage("opendoor");
		// The second call comes at 4.25. The door's close clip and sound start at once, while
		// handle 1 still shows its open clip.
		Assert.Equal((closes[0], bunker.closeSound, false), (Playing(0), Sounded(0), doorCollider.enabled));
		Assert.Equal(opens[1], Playing(1));
		// The door's close ends at 6.25. Only then does handle 1 start closing, and handle 2 is
		// still on its open clip. By 7.75 all four are closing, with their two sounds swapped.
		RunTo(6.25f);
		Assert.Equal((true, true), (bunker.dclosed, doorCollider.enabled));
		Assert.Equal((closes[1], opens[2]), (Playing(1), Playing(2)));
		RunTo(7.75f);
		for (int handle = 1; handle <= 4; handle++)
		{
			Assert.Equal(closes[handle], Playing(handle));
			Assert.Equal(handle % 2 == 1 ? bunker.switchSound2 : bunker.switchSound1, Sounded(handle));
		}
	}

	[Fact]
	public void OpenCloseDoorOpensThenClosesOnTheNextCall()
	{
		OpenCloseDoor doors = With<OpenCloseDoor>("switch");
		doors.Door = DoorObject();
		(doors.DoorOpen, doors.DoorClose) = (new AnimationClip { length = 1 }, new AnimationClip { length = 1 });
		(doors.openSound, doors.closeSound) = (new AudioClip(), new AudioClip());
		Animation animation = doors.Door.GetComponent<Animation>();
		AudioSource source = doors.Door.GetComponent<AudioSource>();
		Collider collider = doors.Door.GetComponent<Collider>();
		doors.gameObject.SendMessage("opendoor");
		Assert.Equal((doors.DoorOpen, doors.openSound, false), (animation.playing, source.played, collider.enabled));
		RunTo(0.75f);
		Assert.True(doors.dclosed);
		RunTo(1);
		Assert.Equal((false, true), (doors.dclosed, collider.enabled));
		doors.gameObject.SendMessage("opendoor");
		Assert.Equal((doors.DoorClose, doors.closeSound), (animation.playing, source.played));
		// The second call comes at 1.25, so the 1 s close clip ends with the frame at 2.25.
		RunTo(2.25f);
		Assert.True(doors.dclosed);
	}

	[Fact]
	public void OpenDoorOpensOnlyOnce()
	{
		OpenDoor door = With<OpenDoor>("switch");
		door.Door = DoorObject();
		door.DoorOpen = new AnimationClip { length = 1 };
		door.openSound = new AudioClip();
		Animation animation = door.Door.GetComponent<Animation>();
		Collider collider = door.Door.GetComponent<Collider>();
		door.gameObject.SendMessage("opendoor");
		Assert.Equal((door.DoorOpen, door.openSound, false), (animation.playing, door.Door.GetComponent<AudioSource>().played, collider.enabled));
		RunTo(1);
		Assert.Equal((false, true), (door.dclosed, collider.enabled));
		// Clearing the playing clip makes any replay visible. A second call followed by two
		// seconds must leave it null and the collider on.
		animation.playing = null;
		door.gameObject.SendMessage("opendoor");
		RunTo(3);
		Assert.Null(animation.playing);
		Assert.True(collider.enabled);
	}

	[Fact]
	public void PickupWeaponSwapsTheWeaponsThenDestroysBoth()
	{
		PickupWeapons pickup = With<PickupWeapons>("pickup");
		pickup.weapon = new GameObject("weapon");
		pickup.weapon1 = new GameObject("weapon1");
		pickup.weapon1.active = false;
		pickup.gameObject.SendMessage("PickupWeapon");
		Assert.Equal((true, false), (pickup.weapon1.active, pickup.weapon.active));
		RunTo(0.25f);
		// Both objects still exist after the frames at 0 and 0.25 and are destroyed by 0.5. A
		// destroyed object converts to false.
		Assert.True(pickup.weapon1 && pickup.weapon);
		RunTo(0.5f);
		Assert.False(pickup.weapon1 || pickup.weapon);
	}

	[Fact]
	public void RadarFindsTheMapAndTurnsOffAndOn()
	{
		// The map is made before the radar's first frame, since GameObject.Find skips objects that
		// don't exist or are inactive.
		GameObject map = new GameObject("MapSystem");
		RadarOnOff radar = With<RadarOnOff>("radar");
		Loop.Frame(0.25f);
		Assert.Same(map, radar.MapSystem);
		radar.gameObject.SendMessage("RadarOff");
		Assert.False(radar.gameObject.active);
		// SendMessage ignores active, so RadarOn still reaches the radar after it has switched its
		// own object off.
		radar.gameObject.SendMessage("RadarOn");
		Assert.True(radar.gameObject.active);
	}

	[Theory]
	[InlineData(typeof(SelectLevel2Button), 2)]
	[InlineData(typeof(SelectLevel3Button), 3)]
	[InlineData(typeof(SelectLevel4Button), 4)]
	public void LevelButtonLoadsOnlyAnUnlockedLevel(Type script, int level)
	{
		foreach (bool unlocked in new[] { false, true })
		{
			// The constructor runs once for both passes, so the world is reset here. That also
			// clears PlayerPrefs, so the locked pass finds no NewLevelNSave key. One frame runs
			// before the click so the script's Start has run.
			Loop.Reset();
			if (unlocked)
				PlayerPrefs.SetInt("NewLevel" + level + "Save", 1);
			Renderer lockSign = With<Renderer>("Level" + level + "Locked");
			Renderer face = With<Renderer>("button");
			Add(face.gameObject, script);
			Loop.Frame(0.25f);
			face.gameObject.SendMessage("OnMouseUp");
			Assert.Equal(!unlocked, lockSign.enabled);
			Assert.Equal(unlocked ? "LoadLevel" + level : null, Application.loadedLevelName);
			face.gameObject.SendMessage("OnMouseEnter");
			Assert.Equal(Color.gray, face.material.color);
		}
	}

	[Theory]
	[InlineData("Player", false)]
	[InlineData("Untagged", true)]
	public void GlassesTriggerFadesSoundsAndShowsThenGoes(string tag, bool colliderStaysOn)
	{
		TriggerGlasONOF trigger = With<TriggerGlasONOF>("glasses");
		Collider own = trigger.gameObject.AddComponent<Collider>();
		trigger.thisObject = trigger.gameObject;
		trigger.OBJ = new GameObject("glasses on");
		trigger.OBJ.active = false;
		trigger.audioEnter = With<AudioSource>("listener");
		trigger.pickSound = new AudioClip();
		GameObject other = new GameObject("other") { tag = tag };
		trigger.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
		Assert.Equal(colliderStaysOn, own.enabled);
		Assert.Equal((1, 0.3f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Assert.Equal((trigger.pickSound, true), (trigger.audioEnter.played, trigger.OBJ.active));
		RunTo(1.75f);
		// Until the frame at 2 the fade stays at 1 and the object is alive. That frame reverses
		// the fade and destroys the object, which then tests false.
		Assert.Equal((1, true), (FadeInOut.fadeDir, (bool)trigger.thisObject));
		RunTo(2);
		Assert.Equal((-1, false), (FadeInOut.fadeDir, (bool)trigger.thisObject));
	}

	[Fact]
	public void FadeInOutOpensBlackThenFollowsTheFadeThatIsSet()
	{
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		new GameObject("Main Camera").AddComponent<FadeInOut>();
		// Start forces alpha to 1 and fadeDir to -1 despite the preset 1. Update then gives 1 −
		// 0.5 × 1 = 0.5. RunTo(3) clears it in four 0.25 s frames of 0.125 each.
		Loop.Frame(1);
		Assert.Equal((-1, 0.5f), (FadeInOut.fadeDir, GUI.color.a));
		RunTo(3);
		Assert.Equal(0, GUI.color.a);
		WinLevel exit = With<WinLevel>("exit");
		exit.player = new GameObject("Player").transform;
		Loop.Frame(1);
		Loop.Frame(1);
		// The camera's object was made first, so FadeInOut updates before the exit's script in
		// each frame. The rise of 0.2 × 1 s shows only after the second frame. RunTo(12) then
		// holds alpha clamped at 1.
		Assert.Equal(0.2f, GUI.color.a, 4);
		RunTo(12);
		Assert.Equal(1, GUI.color.a);
		exit.player.position = new Vector3(0, 10, 0);
		FadeInOut.fadeDir = -1;
		Loop.Frame(1);
		// With the player 10 units away the exit no longer sets the fade, so one frame at -1 and
		// 0.2 leaves 0.8.
		Assert.Equal(0.8f, GUI.color.a, 4);
	}
}
