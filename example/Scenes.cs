// The engine's part of scene loading: the scenes' objects built in code, and the scripts'
// inspector fields wired by name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Build (string name)
	{
		if (name == "IntroScene")
			new GameObject ("Intro").AddComponent<IntroLoadScript> ();
		if (name == "GameScene")
			Game ();
		if (name == "AdScene")
			new GameObject ("Ad").AddComponent<AdScript> ();
	}

	static GameObject Point (string name, float x, float y, float z)
	{
		var point = new GameObject (name);
		point.transform.position = new Vector3 (x, y, z);
		return point;
	}

	// The camera at the origin looks along +z at the backdrop; the figures start more than 600
	// units away, and the rats' path passes 156 units from the camera.
	static void Game ()
	{
		Point ("MySceneCamera", 0, 0, 0).AddComponent<DeviceTracking> ();
		var backdrop = Point ("BackPlane", 0, 0, 700);
		backdrop.AddComponent<Renderer> ();
		backdrop.AddComponent<FlipUVs> ();
		Point ("DefaultPos", 0, 0, 650);
		Point ("OffScenePosition", 0, -10000, 0);
		Point ("CenterPoint", 0, 0, 300);
		Point ("StartRats", -700, -120, 100);
		Point ("EndRats", 700, -120, 100);
		foreach (var figure in new[] { "Head", "ShadowMan", "Cloak", "Skull", "Orbs" })
			Point (figure, 0, -10000, 0);
		Point ("Rats", -700, -120, 100);
		for (int i = 1; i <= 25; i++)
			new GameObject ("Bar" + i).AddComponent<Image> ();
		Sound ("icuSound", 1.5f);
		Sound ("clickSound", 0.05f);
		Sound ("lowClickSound", 0.1f);
		Sound ("warningSound", 0.5f);

		var game = new GameObject ("MainGame").AddComponent<MainGameScript> ();
		foreach (var field in typeof (MainGameScript).GetFields ()) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (game, GameObject.Find (field.Name));
			if (field.FieldType == typeof (AudioSource))
				field.SetValue (game, GameObject.Find (field.Name).GetComponent<AudioSource> ());
			if (field.FieldType == typeof (Sprite))
				field.SetValue (game, new Sprite { name = field.Name });
		}
		game.plane = backdrop;
	}

	static void Sound (string name, float clipLength)
	{
		new GameObject (name).AddComponent<AudioSource> ().clipLength = clipLength;
	}

	// The meter as the screen shows it: G, Y, R for the green, yellow and red bars, . for clear.
	public static string Meter (MainGameScript game)
	{
		return string.Concat (Enumerable.Range (1, 25).Select (i => {
			var sprite = GameObject.Find ("Bar" + i).GetComponent<Image> ().sprite;
			return sprite == null || sprite == game.ClearSprite ? '.' : sprite.name[0];
		}));
	}

	// Whether the figure is away from its resting place: StartRats for the rats, else off scene.
	public static bool IsOut (MainGameScript game, GameObject figure)
	{
		var rest = figure == game.Rats ? game.StartRats : game.OffScenePosition;
		return figure.transform.position != rest.transform.position;
	}

	// Whether the camera flip has mirrored the picture on the backdrop.
	public static bool IsFlipped (MainGameScript game)
	{
		return game.BackPlane.GetComponent<Renderer> ().material.GetTextureScale ("_MainTex").x < 0;
	}
}
