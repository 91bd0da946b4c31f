// A plain stand-in for the game engine, written for this project: pictures, texts, sound, animation,
// the camera, GUI buttons and a plain physics with no gravity and no collision detection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture2D : Object { }
	public class AudioClip : Object { }
	public class GUISkin : Object { }

	public class Material
	{
		public Color color = Color.white;
	}

	/// <summary>A picture placed on screen by its transform (a share of the screen) plus pixelInset (pixels).</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture2D texture;
		public Rect pixelInset;

		public Rect ScreenRect
		{
			get
			{
				var p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest(Vector3 screenPosition) => ScreenRect.Contains(new Vector2(screenPosition.x, screenPosition.y));
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public Material material = new Material();

		public Vector2 ScreenPoint
		{
			get
			{
				var p = transform.position;
				return new Vector2(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y);
			}
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Animation : Behaviour
	{
		public string playing;
		public void CrossFade(string clip) => playing = clip;
		public void Stop(string clip) { if (playing == clip) playing = null; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float vol = 1;
		public float volume { get => vol; set => vol = Mathf.Clamp(value, 0, 1); }

		/// <summary>
		/// In this stub Play, Pause and PlayOneShot only write a line to Engine.Output; Unity plays
		/// or pauses real audio.
		/// </summary>
		public void Play() => Engine.Output("[sound] play " + clip?.name);
		public void Pause() => Engine.Output("[sound] pause " + clip?.name);
		public void PlayOneShot(AudioClip oneShot) => Engine.Output("[sound] " + oneShot?.name);
	}

	/// <summary>A pinhole camera looking along its transform's forward axis, fieldOfView degrees high.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		Vector3 Axis(float x, float y, float z) => transform.rotation * new Vector3(x, y, z);
		float TanHalf => (float)Math.Tan(fieldOfView * Math.PI / 360);

		public Ray ScreenPointToRay(Vector3 p)
		{
			float half = Screen.height / 2f;
			float nx = (p.x - Screen.width / 2f) / half * TanHalf, ny = (p.y - half) / half * TanHalf;
			return new Ray(transform.position, Axis(0, 0, 1) + Axis(1, 0, 0) * nx + Axis(0, 1, 0) * ny);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = p - transform.position;
			float z = Vector3.Dot(v, Axis(0, 0, 1)), half = Screen.height / 2f;
			return new Vector3(Screen.width / 2f + Vector3.Dot(v, Axis(1, 0, 0)) / (z * TanHalf) * half,
				half + Vector3.Dot(v, Axis(0, 1, 0)) / (z * TanHalf) * half, z);
		}
	}

	/// <summary>A sphere of the given radius around its object, for OverlapSphere and Raycast.</summary>
	public class Collider : Component
	{
		/// <summary>
		/// Unity's Collider has no radius, but in this stub every collider is a sphere of this
		/// radius for Raycast and OverlapSphere.
		/// </summary>
		public float radius = 0.5f;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float maxAngularVelocity = 7;

		/// <summary>
		/// This stub ignores mass and inertia and adds torque times FixedStep straight to
		/// angularVelocity, then caps it at maxAngularVelocity as Unity also does.
		/// </summary>
		public void AddTorque(float x, float y, float z)
		{
			angularVelocity = angularVelocity + new Vector3(x, y, z) * Engine.FixedStep;
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
		}

		/// <summary>Pushes the body away from the blast, weaker with distance, none beyond the radius.</summary>
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier)
		{
			var away = transform.position - (position - new Vector3(0, upwardsModifier, 0));
			float distance = (transform.position - position).magnitude;
			if (distance > radius) return;
			velocity = velocity + away.normalized * (force * (1 - distance / radius) * Engine.FixedStep);
		}

		internal void Step(float dt)
		{
			transform.position = transform.position + velocity * dt;
			var turn = angularVelocity * (float)(dt * 180 / Math.PI);
			transform.rotation = Quaternion.Euler(turn.x, turn.y, turn.z) * transform.rotation;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders() => Engine.Objects.Select(o => o.GetComponent<Collider>()).Where(c => c);

		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Colliders().Where(c => (c.transform.position - position).magnitude <= radius + c.radius).ToArray();

		/// <summary>The nearest collider that the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var c in Colliders())
			{
				var toCentre = c.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				if (along < 0 || (toCentre - ray.direction * along).magnitude > c.radius || along >= best) continue;
				best = along;
				hit = new RaycastHit { collider = c };
			}
			return hit.collider != null;
		}
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		/// <summary>Draws a button, recorded for the host; true when the host's click falls inside it.</summary>
		public static bool Button(Rect position, string text, string style)
		{
			var a = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			var b = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			var rect = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			Engine.Buttons.Add((text, rect));
			return Engine.GuiClick is Vector2 click && rect.Contains(click);
		}
	}
}
