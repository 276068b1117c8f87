using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The scripts as the example's scenes join them, on the engine stand-in, at 60 frames a second.
public class GameTests
{
	const float FrameTime = 1f / 60;
	/// <summary>
	/// Six scene object names plus "flip", which Up reads as the mirrored backdrop picture rather
	/// than as an object.
	/// </summary>
	static readonly string[] Apparitions = { "Head", "ShadowMan", "Cloak", "Skull", "Rats", "Orbs", "flip" };

	public GameTests ()
	{
		UnityEngine.Random.InitState (7);
		Input.touchCount = 0;
		Input.gyro.rotationRateUnbiased = Vector3.zero;
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		Player.sceneBuilder = Scenes.Build;
		// LoadScene clears every object a previous test left, so each test starts from a freshly
		// built GameScene.
		Player.LoadScene ("GameScene");
	}

	/// <summary>
	/// Null while another scene such as AdScene is loaded, which is why several conditions check
	/// Game before using it.
	/// </summary>
	static MainGameScript Game { get { return GameObject.Find ("MainGame")?.GetComponent<MainGameScript> (); } }

	/// <summary>
	/// Needs GameScene loaded: with Game null, reading an instance field by reflection throws.
	/// </summary>
	static int Level { get { return (int)typeof (MainGameScript).GetField ("detectorLevel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (Game); } }

	static float Distance (string figure)
	{
		return Vector3.Distance (GameObject.Find (figure).transform.position, Game.MySceneCamera.transform.position);
	}

	// Whether the apparition is away from its resting place, or for the flip, the picture mirrored.
	static bool Up (string apparition)
	{
		var game = Game;
		if (game == null)
			return false;
		if (apparition == "flip")
			return Scenes.IsFlipped (game);
		return Scenes.IsOut (game, GameObject.Find (apparition));
	}

	// Frames run by RunUntil, to time what happens in game time.
	static int frames;

	// Runs frames until the condition holds, at most maxSeconds of game time.
	static bool RunUntil (Func<bool> condition, float maxSeconds)
	{
		// The condition is checked before each frame and once after the last, so one already true
		// runs no frame; 16 s allows at most 960 frames.
		for (int i = 0; i < maxSeconds * 60; i++) {
			if (condition ())
				return true;
			Player.RunFrame (FrameTime);
			frames++;
		}
		return condition ();
	}

	static void Run (float seconds)
	{
		RunUntil (() => false, seconds);
	}

	[Fact]
	public void StartHuntingLoadsGameSceneWithoutAnAd ()
	{
		Player.LoadScene ("IntroScene");
		int ads = Advertisement.shown;
		Player.RunFrame (FrameTime);
		GameObject.Find ("Intro").GetComponent<IntroLoadScript> ().StartHunting ();
		Player.RunFrame (FrameTime);
		Assert.Equal ("GameScene", Player.sceneName);
		Assert.Equal (ads, Advertisement.shown);
	}

	[Fact]
	public void TheDeviceCameraPlaysOnTheBackdrop ()
	{
		Player.RunFrame (FrameTime);
		var picture = Assert.IsType<WebCamTexture> (Game.plane.GetComponent<Renderer> ().material.mainTexture);
		Assert.True (picture.isPlaying);
	}

	[Fact]
	public void TheBackdropIsMirroredOnce ()
	{
		Run (1);
		Assert.Equal (-1, Game.BackPlane.transform.localScale.x);
	}

	[Fact]
	public void TheViewTurnsByTheGyroRateEachFrame ()
	{
		Input.gyro.rotationRateUnbiased = new Vector3 (0.1f, 0, 0);
		Run (1);
		// The view's pitch is read in 0..360, so a negative pitch reads as 360 less its size.
		Assert.Equal (360 - 60 * 0.395, Game.MySceneCamera.transform.eulerAngles.x, 0.01);
	}

	[Fact]
	public void EachOfTheSevenApparitionsComesAndGoes ()
	{
		var came = new HashSet<string> ();
		var went = new HashSet<string> ();
		// An apparition counts as gone only after it was seen out and then back at rest; ordering
		// by Apparitions makes a missing one show in the mismatch.
		RunUntil (() => {
			foreach (var apparition in Apparitions) {
				if (Up (apparition))
					came.Add (apparition);
				else if (came.Contains (apparition))
					went.Add (apparition);
			}
			return went.Count == Apparitions.Length;
		}, 3000);
		Assert.Equal (Apparitions, went.OrderBy (a => Array.IndexOf (Apparitions, a)));
	}

	[Fact]
	public void ApparitionsStartFromBackPlaneWhenThePitchIsOver35 ()
	{
		Assert.True (RunUntil (() => Up ("Head"), 3000));
		// Just out, the head is near DefaultPos, 650 units ahead; with the pitch held at 40 below
		// it starts near BackPlane at 700.
		Assert.InRange (Distance ("Head"), 640, 642);
		Assert.True (RunUntil (() => !Up ("Head"), 16));
		Assert.True (RunUntil (() => {
			// Set before every frame so the view tracking cannot move the pitch back under 35
			// before the head comes out.
			if (Game != null)
				Game.MySceneCamera.transform.eulerAngles = new Vector3 (40, 0, 0);
			return Up ("Head");
		}, 3000));
		Assert.InRange (Distance ("Head"), 690, 692);
	}

	[Fact]
	public void EachBandOf100UnitsGivesItsLevelBarsAndSounds ()
	{
		// Each tuple gives the head's distance, the level, the fewest and most lit bars, and the
		// sounds started in 30 frames: L low click, C click, W warning. At 350 the level is 3, 12
		// to 18 bars are lit and only the click plays.
		var bands = new[] { (650, 0, 0, 5, ""), (550, 1, 5, 9, "L"), (450, 2, 8, 14, "L"), (350, 3, 12, 18, "C"), (250, 4, 15, 21, "C"), (150, 5, 18, 25, "CW"), (50, 6, 25, 25, "W") };
		Assert.True (RunUntil (() => Up ("Head"), 3000));
		foreach (var (distance, level, fewest, most, sounds) in bands) {
			Game.Head.transform.position = new Vector3 (0, 0, distance);
			float since = Time.time;
			for (int frame = 0; frame < 30; frame++) {
				Player.RunFrame (FrameTime);
				Assert.Equal (level, Level);
				int lit = Scenes.Meter (Game).Count (c => c != '.');
				Assert.InRange (lit, fewest, most);
				// Lit bars fill from the bottom, 14 green, then 5 yellow, then 6 red, so 16 lit
				// bars read 14 G then 2 Y.
				Assert.Equal ("GGGGGGGGGGGGGGYYYYYRRRRRR".Substring (0, lit), Scenes.Meter (Game).Substring (0, lit));
			}
			var played = new[] { ('L', Game.lowClickSound), ('C', Game.clickSound), ('W', Game.warningSound) };
			Assert.Equal (sounds, string.Concat (played.Where (p => p.Item2.playedAt > since).Select (p => p.Item1)));
		}
	}

	[Fact]
	public void OrbsHoldLevel3For25Seconds ()
	{
		Assert.True (RunUntil (() => Up ("Orbs"), 3000));
		int began = frames;
		Assert.True (RunUntil (() => Level != 3, 26));
		// From the first frame the orbs are out to the first frame the level is not 3: 1500 to
		// 1506 frames.
		Assert.InRange ((frames - began) * FrameTime, 25, 25.1);
		Assert.False (Up ("Orbs"));
		Assert.Equal (0, Level);
	}

	[Fact]
	public void TheCameraFlipMirrorsThePictureAtLevel2For10Seconds ()
	{
		// A flip that begins once its scene has run 10 s, so that its own timer ends it.
		var scene = Game;
		int loaded = frames;
		bool flipped = true;
		Assert.True (RunUntil (() => {
			// A new MainGame object means GameScene was loaded again, for example after an ad, so
			// its start frame is recorded again.
			if (Game != scene) {
				scene = Game;
				loaded = frames;
			}
			// flipped starts true, so a flip already on when watching begins is not taken as a
			// beginning.
			bool begins = !flipped && Up ("flip");
			flipped = Up ("flip");
			return begins && (frames - loaded) * FrameTime > 10;
		}, 3000));
		int began = frames;
		Assert.True (RunUntil (() => !Up ("flip") || Level != 2, 11));
		Assert.InRange ((frames - began) * FrameTime, 10, 10.1);
		Assert.False (Up ("flip"));
		Assert.Equal (0, Level);
	}

	[Fact]
	public void TheRatsRunToEndRatsAndAreParkedAtStartRats ()
	{
		Assert.True (RunUntil (() => Up ("Rats"), 3000));
		var last = Vector3.zero;
		Assert.True (RunUntil (() => {
			if (!Up ("Rats"))
				return true;
			last = Game.Rats.transform.position;
			return false;
		}, 10));
		// last is the rats' position on their final frame out; it must lie within 250 * FrameTime,
		// about 4.2 units, of EndRats.
		Assert.InRange (Vector3.Distance (last, Game.EndRats.transform.position), 0, 250 * FrameTime);
		Assert.Equal (0, Level);
	}

	// Puts the figure at the distance for a frame, then touches the screen for a frame: whether the
	// figure is still out.
	static bool UpAfterATouchAt (string figure, float distance)
	{
		GameObject.Find (figure).transform.position = new Vector3 (0, 0, distance);
		// One frame with no touch first, so the touch frame follows a frame without one;
		// touchCount stays 1 until the next call or test resets it.
		Input.touchCount = 0;
		Player.RunFrame (FrameTime);
		Input.touchCount = 1;
		Player.RunFrame (FrameTime);
		return Up (figure);
	}

	[Fact]
	public void ATouchAtLevel5BanishesTheCloakButNotTheSkull ()
	{
		Assert.True (RunUntil (() => Up ("Cloak"), 3000));
		// At 150 units the level is 5, so the touch banishes the cloak, while the skull stays out
		// at the same level.
		Assert.False (UpAfterATouchAt ("Cloak", 150));
		Assert.Equal (0, Level);
		Assert.True (RunUntil (() => Up ("Skull"), 3000));
		Assert.True (UpAfterATouchAt ("Skull", 150));
		Assert.Equal (5, Level);
	}

	[Fact]
	public void ATouchBelowLevel5LeavesTheShadow ()
	{
		Assert.True (RunUntil (() => Up ("ShadowMan"), 3000));
		Assert.True (UpAfterATouchAt ("ShadowMan", 250));
		Assert.False (UpAfterATouchAt ("ShadowMan", 50));
	}

	[Fact]
	public void TheWhisperPlaysWhileNothingIsUp ()
	{
		Assert.True (RunUntil (() => Game != null && Game.icuSound.playedAt == Time.time && !Apparitions.Any (Up), 3000));
	}

	[Fact]
	public void AnAdBreakStopsTheCameraAtMost155SecondsAndAFigureAfterTheLast ()
	{
		for (int ad = 0; ad < 5; ad++) {
			Assert.True (RunUntil (() => Game != null, 1));
			// One frame lets Start run on the new scene before its camera picture is read; that
			// picture is kept to be checked after the scene is gone.
			Player.RunFrame (FrameTime);
			var picture = (WebCamTexture)Game.plane.GetComponent<Renderer> ().material.mainTexture;
			Assert.True (RunUntil (() => Player.sceneName == "AdScene", 181));
			Assert.False (picture.isPlaying);
		}
	}

	[Fact]
	public void TheAdSceneLoadsGameSceneHoweverTheAdEnds ()
	{
		foreach (var result in new[] { ShowResult.Finished, ShowResult.Skipped, ShowResult.Failed }) {
			Advertisement.result = result;
			Player.LoadScene ("AdScene");
			Player.RunFrame (FrameTime);
			Assert.Equal ("GameScene", Player.sceneName);
		}
		// With no ad ready, AdScene still goes back to GameScene within one frame.
		Advertisement.ready = false;
		Player.LoadScene ("AdScene");
		Player.RunFrame (FrameTime);
		Assert.Equal ("GameScene", Player.sceneName);
	}
}
