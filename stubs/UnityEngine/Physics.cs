// Stand-in for the Unity engine (UnityEngine): Camera rays, box colliders and Physics.Raycast against them; GUI buttons (what OnGUI drew is kept for the screen's text).
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// The object named "Main Camera", made on demand.
		public static Camera main { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }

		/// One world unit a pixel, straight along +z from z = -50: in front of all the game places (down to z = -30), near as a scene camera is.
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, -50), new Vector3(0, 0, 1)); }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity);
		}

		/// The nearest enabled box collider on an active object whose box (position, lossy scale, size) the ray crosses.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			bool hit = false;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.comps)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled) continue;
					Vector3 center = go.transform.TransformPoint(box.center), s = go.transform.lossyScale;
					float[] mid = { center.x, center.y, center.z };
					float[] half = { Math.Abs(box.size.x * s.x) / 2, Math.Abs(box.size.y * s.y) / 2, Math.Abs(box.size.z * s.z) / 2 };
					float enter = 0, leave = float.PositiveInfinity;
					int axis = -1;
					bool miss = false;
					for (int i = 0; i < 3 && !miss; i++)
					{
						if (d[i] == 0) { miss = Math.Abs(o[i] - mid[i]) > half[i]; continue; }
						float t1 = (mid[i] - half[i] - o[i]) / d[i], t2 = (mid[i] + half[i] - o[i]) / d[i];
						if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
						if (t1 > enter) { enter = t1; axis = i; }
						leave = Math.Min(leave, t2);
						miss = enter > leave;
					}
					if (miss || enter > best) continue;
					best = enter;
					hit = true;
					float[] n = new float[3];
					if (axis >= 0) n[axis] = d[axis] > 0 ? -1 : 1;
					hitInfo = new RaycastHit { collider = box, transform = go.transform, point = ray.origin + ray.direction * enter, normal = new Vector3(n[0], n[1], n[2]), distance = enter };
				}
			}
			return hit;
		}
	}

	public static class Gizmos
	{
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class GUI
	{
		/// What OnGUI drew in the last frame: its buttons, each with its rectangle and text.
		public static readonly System.Collections.Generic.List<string> Drawn = new System.Collections.Generic.List<string>();

		/// True when this frame has a mouse press inside the rectangle (the mouse position taken as GUI coordinates).
		public static bool Button(Rect position, string text)
		{
			Drawn.Add("GUI.Button (" + position.x + "," + position.y + "," + position.width + "," + position.height + ") \"" + text + "\"");
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
		}
	}
}
