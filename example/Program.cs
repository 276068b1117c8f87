// Starts the game as the engine would, at 60 frames a second, and plays it from typed commands:
// start, wait S, touch S, tilt X Y. Prints what the screen and the speaker would show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

const float FrameTime = 1f / 60;
int frames = 0, adsShown = 0;
float lastLine = 0;

Player.sceneBuilder = name => {
	if (Advertisement.shown > adsShown) {
		adsShown = Advertisement.shown;
		Console.WriteLine ("ad shown: " + Advertisement.result);
	}
	Scenes.Build (name);
	Console.WriteLine ("scene " + name + " loaded");
};
Player.LoadScene ("IntroScene");

string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	var numbers = words.Skip (1).Select (w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray ();
	var command = words.Length == 0 || numbers.Any (float.IsNaN) ? "" : words[0] + " " + numbers.Length;
	if (command == "start 0") {
		var intro = GameObject.Find ("Intro");
		if (intro == null)
			Console.WriteLine ("there is no Start Hunting button on this screen");
		else {
			intro.GetComponent<IntroLoadScript> ().StartHunting ();
			Run (FrameTime, 0);
		}
	} else if (command == "wait 1")
		Run (numbers[0], 0);
	else if (command == "touch 1")
		Run (numbers[0], 1);
	else if (command == "tilt 2")
		Input.gyro.rotationRateUnbiased = new Vector3 (numbers[0], numbers[1], 0);
	else
		Console.WriteLine ("cannot read \"" + line + "\": the commands are start, wait S, touch S and tilt X Y");
}

void Run (float seconds, int fingers)
{
	Input.touchCount = fingers;
	for (int i = 0; i < Math.Round (seconds / FrameTime); i++) {
		Player.RunFrame (FrameTime);
		if (++frames % 60 == 0)
			Report ();
	}
	Input.touchCount = 0;
}

// One line a second: the meter, the view, the figures that are out with their distance, the
// camera picture and the sounds started in that second.
void Report ()
{
	var text = $"{frames / 60,4}s {Player.sceneName}";
	var game = GameObject.Find ("MainGame")?.GetComponent<MainGameScript> ();
	if (game != null) {
		text += " " + Scenes.Meter (game);
		var view = game.MySceneCamera.transform;
		text += $" pitch {view.eulerAngles.x:0} yaw {view.eulerAngles.y:0}";
		foreach (var figure in new[] { game.Head, game.ShadowMan, game.Cloak, game.Skull, game.Rats, game.Orbs })
			if (Scenes.IsOut (game, figure))
				text += $" {figure.name} {Vector3.Distance (figure.transform.position, view.position):0}";
		text += ((WebCamTexture)game.plane.GetComponent<Renderer> ().material.mainTexture).isPlaying ? " | camera playing" : " | camera stopped";
		if (game.plane.transform.localScale.x < 0)
			text += " mirrored";
		if (Scenes.IsFlipped (game))
			text += " flipped";
		text += " |";
		foreach (var sound in new[] { game.icuSound, game.lowClickSound, game.clickSound, game.warningSound })
			if (sound.playedAt > lastLine)
				text += " " + sound.gameObject.name.Replace ("Sound", "");
	}
	lastLine = Time.time;
	Console.WriteLine (text);
}
