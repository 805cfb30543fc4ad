// Stand-in for the Unity engine: a plain replacement, written from the calls of the scene scripts
// in Game/, that lets them build and run here. It holds only the members those scripts use,
// plus what a host (the example, a test) needs to build a scene and feed the input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public Transform transform { get; internal set; }
		public GameObject gameObject { get; internal set; }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component {}

	public class GameObject
	{
		private readonly List<Component> components = new List<Component>();

		public Transform transform { get; } = new Transform();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.transform = transform;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// Position and rotation of one object; there is no parenting, so local and world are the same.
	/// The rotation is a quaternion, with Unity's axes: positive x pitches the forward axis (0,0,1)
	/// down toward (0,-1,0), positive y turns it toward (1,0,0).
	/// </summary>
	public class Transform
	{
		private System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

		public Vector3 position { get; set; }
		public Vector3 localPosition { get { return position; } set { position = value; } }

		/// <summary>Rotates in local space by Euler angles in degrees, z first, then x, then y.</summary>
		public void Rotate(Vector3 eulers)
		{
			rotation = System.Numerics.Quaternion.Normalize(rotation * Turn(0, 1, 0, eulers.y) * Turn(1, 0, 0, eulers.x) * Turn(0, 0, 1, eulers.z));
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			System.Numerics.Vector3 turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(direction.x, direction.y, direction.z), rotation);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}

		/// <summary>The rotation as the Euler angles that Rotate takes from no rotation, each in 0..360.</summary>
		public Vector3 localEulerAngles
		{
			get
			{
				Vector3 forward = TransformDirection(new Vector3(0, 0, 1));
				Vector3 up = TransformDirection(new Vector3(0, 1, 0));
				Vector3 right = TransformDirection(new Vector3(1, 0, 0));
				double pitch = Math.Asin(Math.Clamp(-forward.y, -1f, 1f));
				double yaw, roll;
				if (Math.Cos(pitch) > 1e-4) {
					yaw = Math.Atan2(forward.x, forward.z);
					roll = Math.Atan2(right.y, up.y);
				}
				else {
					yaw = Math.Atan2(-right.z, right.x);
					roll = 0;
				}
				return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
			}
		}

		private static System.Numerics.Quaternion Turn(float x, float y, float z, float degrees)
		{
			return System.Numerics.Quaternion.CreateFromAxisAngle(new System.Numerics.Vector3(x, y, z), degrees * Mathf.PI / 180f);
		}

		private static float Degrees(double radians)
		{
			float degrees = (float) (radians * 180 / Math.PI) % 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}
	}

	/// <summary>The input state that the host sets each frame and the scripts read.</summary>
	public static class Input
	{
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static readonly HashSet<string> held = new HashSet<string>();
		private static readonly HashSet<int> mouseButtons = new HashSet<int>();

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void Hold(string keyOrButton) { held.Add(keyOrButton); }
		public static void HoldMouseButton(int button) { mouseButtons.Add(button); }

		/// <summary>Lets go of every axis, key and button.</summary>
		public static void Clear()
		{
			axes.Clear();
			held.Clear();
			mouseButtons.Clear();
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetMouseButton(int button) { return mouseButtons.Contains(button); }
	}

	public static class Time
	{
		/// <summary>Seconds of the current frame; the host sets it.</summary>
		public static float deltaTime { get; set; }
	}

	public static class Mathf
	{
		public const float PI = (float) Math.PI;

		public static float Cos(float f) { return (float) Math.Cos(f); }
		public static float Sin(float f) { return (float) Math.Sin(f); }
	}

	/// <summary>Moves its object; the ground is the plane y = 0.</summary>
	public class CharacterController : Component
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			Vector3 target = transform.position + motion;
			isGrounded = target.y < 0;
			if (isGrounded) {
				target.y = 0;
			}
			transform.position = target;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	/// <summary>Draws on the only screen here, standard output.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text) { Console.WriteLine(text); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute {}
}
