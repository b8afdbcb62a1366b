// One test a job of shared/jobs.md, played through the example's scenes and command reader,
// then the rules those jobs rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests : IDisposable
{
	readonly string prefsFile = Path.GetTempFileName();
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		// Console output, the environment variable and the engine's statics are shared by the
		// whole process, which is why the assembly attribute turns off parallel tests.
		Console.SetOut(output);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
	}

	public void Dispose() { File.Delete(prefsFile); }

	// Resets the stand-in, seeds the saved settings and starts the game as the example does.
	static void Start(params (string key, float value)[] saved)
	{
		// The order matters because Program.Begin must see only this test's state. Engine.Reset
		// drops the last test's objects, coroutines and scene builders. DeleteAll swaps in an
		// empty dictionary, so the prefs file written by an earlier Quit is never read back. The
		// seeded keys are in place before the game starts, and the static screen, mouse and pause
		// values are set back because they outlive tests.
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in saved) PlayerPrefs.SetFloat(key, value);
		Screen.width = 800;
		Screen.height = 480;
		Input.mousePosition = new Vector3(0, 0, 0);
		AudioListener.pause = false;
		Program.Begin();
	}

	static void Play(params string[] commands) { foreach (var command in commands) Program.Command(command); }

	/// <summary>
	/// First throws when no object has that name, which fails the test. Engine.Load clears the
	/// list, so a name always means the current scene's object.
	/// </summary>
	static GameObject Get(string name) { return Engine.objects.First(o => o.name == name); }
	static float X(string name) { return Get(name).transform.position.x; }
	static float Y(string name) { return Get(name).transform.position.y; }
	static float Turn(string name) { return Get(name).transform.eulerAngles.z; }
	/// <summary>
	/// Throws if the object has no SpriteRenderer, because GetComponent then gives null.
	/// </summary>
	static float Alpha(string name) { return ((SpriteRenderer)Get(name).GetComponent(typeof(SpriteRenderer))).color.a; }
	static bool Active(string name) { return Get(name).activeInHierarchy; }

	[Fact]
	public void PlayOpensTheLevelPackAndBackReturnsToTheMenu()
	{
		Start();
		Play("tap Play", "wait 0.8");
		// The third argument compares after rounding to three decimal places.
		Assert.Equal(2f, Y("Effects"), 3);
		Play("wait 2.2");
		Assert.All(new[] { "Effects", "Sounds", "Exits" }, b => Assert.True(Y(b) >= 3));
		Assert.All(new[] { "Play", "Logo" }, b => Assert.True(Y(b) <= -7.6f));
		Assert.True(Y("LevelPack_1") <= 0.2f);
		Assert.True(PlayerPrefs.HasKey("hideads"));
		Play("tap Back", "wait 4");
		Assert.True(Y("LevelPack_1") >= 10);
		Assert.True(PlayerPrefs.HasKey("menu"));
		Assert.True(Y("Play") >= -0.2f);
		Assert.All(new[] { "Effects", "Sounds", "Exits" }, b => Assert.True(Y(b) <= 2.17f));
	}

	[Fact]
	public void NextLevelsAndBackLevelsSlideThePack()
	{
		Start();
		Play("tap NextLevels", "wait 3");
		Assert.True(X("LevelPack_1") <= -15);
		Play("tap BackLevels", "wait 3");
		Assert.True(X("LevelPack_1") >= 0);
	}

	[Fact]
	public void NextLevelsStaysWhenDopuskIsTenOrLess()
	{
		Start();
		((MenuPlay)Get("NextLevels").GetComponent(typeof(MenuPlay))).Dopusk = 10;
		Play("tap NextLevels", "wait 3");
		Assert.Equal(0f, X("LevelPack_1"));
	}

	[Fact]
	public void AnOpenIconIsChosenAndTheLevelLoadsBehindTheFade()
	{
		Start(("LevelPackSAVE", 3));
		// With 3 saved, icon 3 is asserted at full red and icon 4 at half, which is how open and
		// locked icons differ.
		Assert.Equal(1f, ((SpriteRenderer)Get("LevelIcon3").GetComponent(typeof(SpriteRenderer))).color.r);
		Assert.Equal(0.5f, ((SpriteRenderer)Get("LevelIcon4").GetComponent(typeof(SpriteRenderer))).color.r);
		Play("tap Play", "wait 3", "tap LevelIcon3", "wait 2.1");
		Assert.Equal(3f, PlayerPrefs.GetFloat("LevelPackNawGet"));
		Assert.True(Y("LevelPack_1") >= 10);
		Assert.Equal(1f, Alpha("FonBlack"));
		// Application.LoadLevel only records a pending level; Engine.Step loads it at the end of a
		// step, so the scene is still 0 here and only switches during the next 0.1 s.
		Assert.Equal(0, Engine.scene);
		Play("wait 0.1");
		Assert.Equal(1, Engine.scene);
	}

	[Fact]
	public void ALockedIconChoosesNothing()
	{
		Start();
		Play("tap Play", "wait 3", "tap LevelIcon2", "wait 3");
		Assert.False(PlayerPrefs.HasKey("LevelPackNawGet"));
		Assert.True(Y("LevelPack_1") <= 0.2f);
		Assert.Equal(0, Engine.scene);
	}

	[Fact]
	public void NextShowsTapNextPastLevelTwenty()
	{
		Start(("LevelPackSAVE", 21));
		Assert.True(Active("TapNext"));
		Assert.True(Active("GlobalNext"));
	}

	[Fact]
	public void NextHidesItsObjectUpToLevelTwenty()
	{
		Start(("LevelPackSAVE", 20));
		Assert.False(Active("TapNext"));
		Assert.False(Active("GlobalNext"));
	}

	[Fact]
	public void LaterFadesFutureInAndBackOut()
	{
		Start(("LevelPackSAVE", 21));
		Play("tap TapNext", "wait 0.42");
		Assert.True(Alpha("Future") >= 0.99f);
		Assert.True(Alpha("TapNext") <= 0.01f);
		Play("wait 5");
		Assert.True(Alpha("Future") <= 0);
		Assert.True(Alpha("TapNext") >= 1);
	}

	[Fact]
	public void EffectsSettingFlipsSavesAndReachesTheLevel()
	{
		Start();
		Play("wait 1");
		Assert.Equal(1f, PlayerPrefs.GetFloat("SaveEffects"));
		Play("tap Effects", "wait 0.5");
		Assert.True(Active("EffectsYes"));
		Play("wait 0.5");
		Assert.Equal(0f, PlayerPrefs.GetFloat("SaveEffects"));
		Assert.False(Active("EffectsYes"));
		Assert.True(Active("EffectsNo"));
		Assert.Equal(8, Get("EffectsNaw").layer);
		// Engine.Load builds scene 1 and runs its Start methods at once, with no fade. A wait of
		// 0.02 s is one fixed step, enough for a FixedUpdate to pick up the changed setting.
		Engine.Load(1);
		Play("wait 0.02");
		Assert.Equal(8, Get("EffectsPack").layer);
		PlayerPrefs.SetFloat("SaveEffects", 1);
		Play("wait 0.02");
		Assert.Equal(0, Get("EffectsPack").layer);
	}

	[Fact]
	public void SoundSettingFlipsSavesAndPausesTheListener()
	{
		Start();
		Assert.Equal(1f, PlayerPrefs.GetFloat("SaveSound"));
		Play("tap Sounds");
		Assert.Equal(0f, PlayerPrefs.GetFloat("SaveSound"));
		Play("wait 1");
		Assert.True(AudioListener.pause);
		Assert.False(Active("SoundsYes"));
		Assert.True(Active("SoundsNo"));
	}

	[Fact]
	public void TheSettingsRestoreASavedOffAtStart()
	{
		Start(("SaveEffects", 0), ("SaveSound", 0));
		Assert.True(Active("EffectsNo"));
		Assert.False(Active("EffectsYes"));
		Assert.True(Active("SoundsNo"));
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void ExitFliesTheButtonsOffThenQuits()
	{
		Start();
		Play("tap Exits", "wait 1");
		Assert.True(X("Play") > 4 && Y("Play") < 0);
		Assert.False(Engine.quit);
		Play("wait 0.2");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RatingYesSavesOpensTheStoreAndQuitsWhileNoOnlyQuits()
	{
		Start();
		Play("tap AssessYes", "wait 1");
		Assert.Equal(1f, PlayerPrefs.GetFloat("assesWhat"));
		// Application.OpenURL only prints, so the store call is checked in the captured output.
		Assert.Contains("OpenURL https://store.example/", output.ToString());
		Assert.True(Engine.quit);
		// A second Start in the same test resets the engine and empties the prefs. The assesWhat
		// saved by the first quit therefore cannot show up in the check after AssessNo.
		Start();
		Play("tap AssessNo", "wait 1");
		Assert.True(Engine.quit);
		Assert.False(PlayerPrefs.HasKey("assesWhat"));
	}

	[Fact]
	public void TapWiggleEndsWhereItWas()
	{
		Start();
		Play("tap Sounds");
		// Right after the tap the button sits 0.01 above its rest height of 2, and after 1.2 s it
		// is back.
		Assert.Equal(2.01f, Y("Sounds"), 4);
		Play("wait 1.2");
		Assert.Equal(2f, Y("Sounds"), 4);
	}

	[Fact]
	public void TheDelayedObjectShowsAfter37Seconds()
	{
		Start();
		// Run rounds the time to whole 0.02 s steps: 36.9 s is 1845 steps and 0.2 s is 10 more, so
		// the two checks fall at 36.9 and 37.1 s, either side of 37.
		Play("wait 36.9");
		Assert.False(Active("DelayedObject"));
		Play("wait 0.2");
		Assert.True(Active("DelayedObject"));
	}

	/// <summary>
	/// Each row is width, height and expected size. As the screen widens from 1000/700 to 1000/500,
	/// the size falls from 5.1 to 4.4; 800 by 480 gives 4.75.
	/// </summary>
	[Theory]
	[InlineData(1000, 700, 5.1f)]
	[InlineData(1000, 640, 4.9f)]
	[InlineData(800, 480, 4.75f)]
	[InlineData(1000, 560, 4.6f)]
	[InlineData(1000, 500, 4.4f)]
	public void CameraSizeFollowsTheScreensShape(int width, int height, float size)
	{
		Start();
		Screen.width = width;
		Screen.height = height;
		// Screen is set before Load, and the check follows with no step run, so only what Load's
		// Start calls did can have set the size.
		Engine.Load(1);
		Assert.Equal(size, ((Camera)Get("Main Camera").GetComponent(typeof(Camera))).orthographicSize);
	}

	[Fact]
	public void DraggingAroundTheCentreTurnsTheConstruction()
	{
		Start();
		Engine.Load(1);
		Play("mouse 600 400", "tap Border", "mouse 500 420", "wait 0.1");
		float turned = Turn("Construction");
		Assert.InRange(turned, 1, 180);
		Play("release Border", "mouse 400 440", "wait 0.1");
		Assert.Equal(turned, Turn("Construction"));
	}

	[Fact]
	public void TheBarFadesOutAndLoadsTheMenuOrTheLevelAgain()
	{
		Start();
		Engine.Load(1);
		// 1.24 s is 62 steps, and the fade is asserted complete by then; two more steps (0.04 s)
		// are enough for the pending load.
		Play("tap Menu", "wait 1.24");
		Assert.Equal(1f, Alpha("FonBlack"));
		Play("wait 0.04");
		Assert.Equal(0, Engine.scene);
		Engine.Load(1);
		Play("tap Reset", "wait 1.24");
		Assert.Equal(1f, Alpha("FonBlack"));
		Play("wait 0.04");
		Assert.Contains("LoadLevel 1", output.ToString());
		// The FonBlack found after the reload belongs to the rebuilt scene 1, so its alpha is back
		// at 0.
		Assert.Equal(0f, Alpha("FonBlack"));
	}

	[Fact]
	public void FloorButtonsStopAndStartTheTurntable()
	{
		Start();
		Engine.Load(1);
		// Kept as a reference so its flags can be read after the steps below.
		var turntable = (TurntableControl)Get("Turntable").GetComponent(typeof(TurntableControl));
		Play("wait 0.1", "touch StopShipsSame");
		Assert.False(Active("StopShipsSamePassive"));
		Assert.True(Active("StopShipsSameActive"));
		float stopped = Turn("Turntable");
		Play("wait 0.1");
		Assert.Equal(stopped, Turn("Turntable"));
		// The second touch counts only after a leave; the repeated touch at 626 shows that a touch
		// without one moves nothing.
		Play("leave StopShipsSame", "touch StopShipsSame", "wait 0.1");
		Assert.True(Turn("Turntable") > stopped);
		Play("touch StopShipsPlay");
		Assert.False(turntable.GoPlayerT);
		Assert.False(turntable.Rotator);
		Play("leave StopShipsPlay", "touch StopShipsPlay");
		Assert.True(turntable.GoPlayerT && turntable.Rotator);
	}

	[Fact]
	public void AFloorButtonWaitsForThePlayerToLeaveAndMovesBackOnTheNextTouch()
	{
		Start();
		Engine.Load(1);
		Play("touch TransformObject", "wait 1");
		Assert.Equal(6f, X("Wall"));
		Play("touch TransformObject", "wait 1");
		Assert.Equal(6f, X("Wall"));
		Assert.True(Active("TransformObjectActive"));
		Play("leave TransformObject", "touch TransformObject", "wait 1");
		Assert.Equal(4f, X("Wall"));
		Assert.True(Active("TransformObjectPassive"));
	}
}
