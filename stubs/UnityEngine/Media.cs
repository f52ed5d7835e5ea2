// Stand-in for Unity's engine (UnityEngine): art and sound as blank named placeholders, audio, animation,
// navigation, physics and the immediate-mode GUI. What is played or drawn is printed or recorded, not rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name) => this.name = name;
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name) { }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class GUIStyle
	{
		public string name;
		public GUIStyle(string name) => this.name = name;
	}

	public class GUISkin : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop; in Unity it turns false when a clip that doesn't
			// loop ends.
			isPlaying = true;
			Engine.Print("plays " + clip + (loop ? " (loop)" : "") + " on " + name);
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Print("stops " + clip + " on " + name);
		}

		/// <summary>
		/// volumeScale is ignored; Unity scales the shot's volume by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Engine.Print("sound " + clip + " on " + name);

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Print("sound " + clip);
	}

	public enum WrapMode { Default, Once, Loop }

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		string playing;
		/// <summary>
		/// The switch is instant and never ends, so IsPlaying stays true for a Once clip, which
		/// Unity stops at its end.
		/// </summary>
		public void CrossFade(string animation) => playing = animation;
		public bool IsPlaying(string animation) => playing == animation;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	// Walks its object straight toward the destination each frame, stopping within stoppingDistance.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, stoppingDistance;
		Vector3? destination;

		public void SetDestination(Vector3 target) => destination = target;

		void Update()
		{
			if (destination is not Vector3 d) return;
			var way = d - transform.position;
			if (way.magnitude > stoppingDistance)
				transform.position += way * Math.Min(1, speed * Time.deltaTime / way.magnitude);
		}
	}

	public class Collider : Component { }

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		// The nearest active sphere collider the ray meets.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = default;
			var dir = direction * (1 / direction.magnitude);
			foreach (var s in Object.FindObjectsOfType(typeof(SphereCollider)).Cast<SphereCollider>())
			{
				var to = s.transform.position + s.center - origin;
				float along = Vector3.Dot(to, dir), miss = to.magnitude * to.magnitude - along * along;
				float t = along - (float)Math.Sqrt(Math.Max(0, s.radius * s.radius - miss));
				if (miss <= s.radius * s.radius && t >= 0 && t <= maxDistance && (hit.collider == null || t < hit.distance))
					hit = new RaycastHit { collider = s, distance = t };
			}
			return hit.collider != null;
		}
	}

	// A GUI element on screen: pixelInset is its rect in screen pixels from the bottom left.
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public enum EventType { Repaint }

	public class Event
	{
		public static Event current;
		public EventType type;
	}

	// Each frame's drawing is recorded in Engine.drawn; a button is pressed in the frame a click lands in its rect.
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		internal static Rect Draw(string what, Rect r)
		{
			r = new Rect(r.x * matrix.scale.x, r.y * matrix.scale.y, r.width * matrix.scale.x, r.height * matrix.scale.y);
			Engine.drawn.Add(what + " at " + r);
			return r;
		}

		public static void DrawTexture(Rect position, Texture image) => Draw("texture " + image, position);

		public static void Box(Rect position, string text, GUIStyle style) => Draw("box " + style?.name, position);

		public static bool Button(Rect position, string text, GUIStyle style) => Clicked(Draw("button " + style?.name, position));

		public static bool Button(Rect position, Texture image, GUIStyle style) => Clicked(Draw("button " + image, position));

		static bool Clicked(Rect r) => Engine.click is Vector2 c && r.Contains(c);
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture) => GUI.Draw("texture " + texture, screenRect);
	}
}
