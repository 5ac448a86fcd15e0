// Stand-in for the Unity engine (UnityEngine): Transform, local values kept as the truth, world values computed from the parents.
using System;
using System.Collections;
using System.Collections.Generic;
using Q = System.Numerics.Quaternion;
using V = System.Numerics.Vector3;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 pos, scale = new Vector3(1, 1, 1);
		Q rot = Q.Identity;

		internal Transform() { }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform root { get { return parentT == null ? this : parentT.root; } }

		/// The direct child of that name, active or not; where there is none, a new blank child of that name.
		public Transform FindChild(string name)
		{
			foreach (Transform c in children)
				if (c.name == name) return c;
			// Unity's Find returns null when no child matches and also follows slash-separated
			// paths. This stub matches only a direct child's exact name, and instead of null it
			// makes and returns a new child.
			return go.NewChild(name).transform;
		}
		public Transform Find(string name) { return FindChild(name); }

		/// Setting the parent keeps the world position, rotation and scale, as Unity 4 does.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Q r = WorldRot;
				SetParentLocal(value);
				position = p;
				WorldRot = r;
				lossyScale = s;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentT != null) parentT.children.Remove(this);
			bool was = go.activeInHierarchy;
			parentT = value;
			if (value != null) value.children.Add(this);
			if (was != go.activeInHierarchy) Engine.ActiveChanged(go, !was);
		}

		internal void CopyLocal(Transform t) { pos = t.pos; scale = t.scale; rot = t.rot; }

		public Vector3 localPosition { get { return pos; } set { pos = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 localEulerAngles { get { return Euler(rot); } set { rot = FromEuler(value); } }
		public Vector3 eulerAngles { get { return Euler(WorldRot); } set { WorldRot = FromEuler(value); } }

		public Vector3 position
		{
			get { return parentT == null ? pos : parentT.TransformPoint(pos); }
			set
			{
				if (parentT == null) { pos = value; return; }
				Vector3 s = parentT.lossyScale;
				V d = V.Transform(V.Subtract(ToNumerics(value), ToNumerics(parentT.position)), Q.Inverse(parentT.WorldRot));
				pos = new Vector3(Div(d.X, s.x, 0), Div(d.Y, s.y, 0), Div(d.Z, s.z, 0));
			}
		}

		public Vector3 lossyScale
		{
			get { return parentT == null ? scale : Mul(parentT.lossyScale, scale); }
			private set
			{
				Vector3 s = parentT == null ? new Vector3(1, 1, 1) : parentT.lossyScale;
				scale = new Vector3(Div(value.x, s.x, scale.x), Div(value.y, s.y, scale.y), Div(value.z, s.z, scale.z));
			}
		}

		/// <summary>
		/// In Unity, forward, right and up can also be set to turn the transform; in this stub they
		/// are read-only.
		/// </summary>
		public Vector3 forward { get { return ToUnity(V.Transform(V.UnitZ, WorldRot)); } }
		public Vector3 right { get { return ToUnity(V.Transform(V.UnitX, WorldRot)); } }
		public Vector3 up { get { return ToUnity(V.Transform(V.UnitY, WorldRot)); } }

		/// Rotates by the Euler angles about the local axes.
		public void Rotate(Vector3 eulers) { rot = Q.Normalize(Q.Multiply(rot, FromEuler(eulers))); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Q q = Q.CreateFromAxisAngle(V.Normalize(ToNumerics(axis)), angle * MathF.PI / 180f);
			position = ToUnity(V.Add(ToNumerics(point), V.Transform(V.Subtract(ToNumerics(position), ToNumerics(point)), q)));
			WorldRot = Q.Normalize(Q.Multiply(q, WorldRot));
		}

		/// <summary>
		/// Unity's TransformPoint is public, but here it is internal, so game code outside this
		/// assembly cannot call it.
		/// </summary>
		internal Vector3 TransformPoint(Vector3 local)
		{
			V v = V.Transform(ToNumerics(Mul(lossyScale, local)), WorldRot);
			return ToUnity(V.Add(v, ToNumerics(position)));
		}

		Q WorldRot
		{
			get { return parentT == null ? rot : Q.Multiply(parentT.WorldRot, rot); }
			set { rot = parentT == null ? value : Q.Normalize(Q.Multiply(Q.Inverse(parentT.WorldRot), value)); }
		}

		static float Div(float a, float b, float whenZero) { return b == 0 ? whenZero : a / b; }
		static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static V ToNumerics(Vector3 v) { return new V(v.x, v.y, v.z); }
		static Vector3 ToUnity(V v) { return new Vector3(v.X, v.Y, v.Z); }

		// Unity's order: z about Z, then x about X, then y about Y; angles in degrees.
		static Q FromEuler(Vector3 e)
		{
			const float d = MathF.PI / 180f;
			return Q.CreateFromYawPitchRoll(e.y * d, e.x * d, e.z * d);
		}

		static Vector3 Euler(Q q)
		{
			if (q == Q.Identity) return new Vector3(0, 0, 0);
			float m12 = 2 * (q.Y * q.Z - q.W * q.X);
			float x, y, z;
			if (MathF.Abs(m12) > 0.99999f)
			{
				x = m12 < 0 ? 90 : -90;
				y = MathF.Atan2(-2 * (q.X * q.Z - q.W * q.Y), 1 - 2 * (q.Y * q.Y + q.Z * q.Z)) * 180 / MathF.PI;
				z = 0;
			}
			else
			{
				x = MathF.Asin(-m12) * 180 / MathF.PI;
				y = MathF.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y)) * 180 / MathF.PI;
				z = MathF.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z)) * 180 / MathF.PI;
			}
			return new Vector3(Wrap(x), Wrap(y), Wrap(z));
		}

		static float Wrap(float a)
		{
			a = MathF.Round(a * 1e4f) / 1e4f % 360f;
			return a < 0 ? a + 360f : a + 0f;
		}
	}
}
