// Stand-in for the Unity engine's scene objects: GameObject, its components and Transform.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Player.objects.Find (o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		/// <summary>
		/// Unlike Unity's Transform, this one has no parent, so position, rotation and localScale
		/// are plain fields, each both the world and the local value.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// Read in 0..360 on each axis.
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		// Turns about the object's own axes, in degrees.
		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		// Turns the forward (+z) axis toward the point, keeping the world's up.
		public void LookAt (Vector3 worldPosition)
		{
			var d = worldPosition - position;
			if (d == Vector3.zero)
				return;
			float pitch = (float)System.Math.Atan2 (-d.y, System.Math.Sqrt (d.x * d.x + d.z * d.z));
			eulerAngles = new Vector3 (pitch * Quaternion.Deg, (float)System.Math.Atan2 (d.x, d.z) * Quaternion.Deg, 0);
		}
	}
}
