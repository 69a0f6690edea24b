// Stand-in for the Unity engine's physics and camera (Physics, Rigidbody, Collider, Collision,
// Camera): no simulation. The host moves bodies and reports contacts through SendMessage;
// raycasts test the enabled colliders' boxes; the camera is a plain perspective projection.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Ray ray)
		{
			foreach (GameObject go in Host.objects)
			{
				Collider c = go.collider;
				if (go.activeInHierarchy && c && c.enabled && c.bounds.IntersectRay(ray)) return true;
			}
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
	}

	public class Collider : Behaviour
	{
		public bool isTrigger { get; set; }
		/// <summary>A box at the object's position, as large as its scale.</summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Collider collider { get { return gameObject.collider; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Camera : Behaviour
	{
		float? fixedAspect;
		public float fieldOfView { get; set; } = 60;
		public float aspect { get { return fixedAspect ?? (float)Screen.width / Screen.height; } set { fixedAspect = value; } }

		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main { get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go ? go.camera : null; } }

		/// <summary>The point at the given screen position (origin bottom left), position.z in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + transform.rotation * (View(position) * position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, transform.rotation * View(position));
		}

		Vector3 View(Vector3 p)
		{
			float t = (float)Math.Tan(fieldOfView * Math.PI / 360);
			return new Vector3((2 * p.x / Screen.width - 1) * t * aspect, (2 * p.y / Screen.height - 1) * t, 1);
		}
	}
}
