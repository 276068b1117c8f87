// Stand-in for the phone's devices as the Unity engine shows them: touch and gyro (Input), the
// device camera (WebCamTexture), sound (AudioSource), and what draws them (Renderer, Material,
// Sprite, UI Image). Nothing is drawn or heard: each keeps its state for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		// Fingers on the screen and the gyro; the host sets them.
		public static int touchCount;
		public static Gyroscope gyro = new Gyroscope ();
	}

	public class Gyroscope
	{
		public bool enabled;
		public Vector3 rotationRateUnbiased;
	}

	public class Texture
	{
	}

	// The device camera: there is no picture, it keeps whether it plays.
	public class WebCamTexture : Texture
	{
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Material
	{
		public Texture mainTexture;
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2> ();

		public void SetTextureScale (string name, Vector2 scale) { scales[name] = scale; }
		public Vector2 GetTextureScale (string name) { return scales.GetValueOrDefault (name, new Vector2 (1, 1)); }
	}

	// Makes no sound: it plays from Play until its clip's length has passed in frame time.
	public class AudioSource : Component
	{
		public float clipLength = 1;
		public float playedAt = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time < playedAt + clipLength; } }

		public void Play () { playedAt = Time.time; }
	}

	public class Sprite
	{
		public string name;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}
}
