// Stand-in for the Unity engine (not Unity): Transform and the value types the scripts use. The
// rotation maths is handed on to System.Numerics; positions are kept as set, not derived from parents.
using System;
using System.Collections.Generic;
using System.Linq;
using NQuaternion = System.Numerics.Quaternion;
using NVector3 = System.Numerics.Vector3;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal const float Grado = MathF.PI / 180;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform padre;

		public Transform parent {
			get { return padre; }
			set {
				padre?.children.Remove(this);
				padre = value;
				value?.children.Add(this);
			}
		}

		public Transform FindChild(string name) => children.FirstOrDefault(t => t.gameObject.name == name);

		// Turns the object so that its forward axis (z) points at target, with y kept up.
		public void LookAt(Transform target)
		{
			NVector3 f = NVector3.Normalize(target.position.N - position.N);
			NVector3 r = NVector3.Normalize(NVector3.Cross(NVector3.UnitY, f));
			NVector3 u = NVector3.Cross(f, r);
			rotation = new Quaternion(NQuaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
				r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		// Turns by Euler angles in degrees about the object's own axes: z, then x, then y.
		public void Rotate(Vector3 eulerAngles)
		{
			rotation = new Quaternion(rotation.N * NQuaternion.CreateFromYawPitchRoll(eulerAngles.y * Grado, eulerAngles.x * Grado, eulerAngles.z * Grado));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down => new Vector3(0, -1, 0);
		internal NVector3 N => new NVector3(x, y, z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion(NQuaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		public static Quaternion identity => new Quaternion(NQuaternion.Identity);
		internal NQuaternion N => new NQuaternion(x, y, z, w);

		// Degrees in 0..360 about x, y and z, for the rotation z, then x, then y.
		public Vector3 eulerAngles {
			get {
				float ex = MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
				float ey = MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float ez = MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3((ex / Transform.Grado + 360) % 360, (ey / Transform.Grado + 360) % 360, (ez / Transform.Grado + 360) % 360);
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contiene(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;

		public override string ToString() => $"({x:0}, {y:0}, {width:0}x{height:0})";
	}
}
