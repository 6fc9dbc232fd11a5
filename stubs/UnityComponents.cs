// Stand-in for the Unity engine's components and assets (UnityEngine, UnityEngine.UI): state only, with what plays recorded.
namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	// A button image with its screen rect in pixels, y up, from the Buttons layout.
	public class GUITexture : Component
	{
		public Rect screenRect;

		public bool HitTest (Vector3 screenPosition) { return screenRect.Contains (screenPosition); }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Sound (clip);
		}

		public void Stop () { isPlaying = false; }

		public void PlayOneShot (AudioClip clip) { Sound (clip); }

		// Heard only when neither this source nor the listener is silenced.
		void Sound (AudioClip sound)
		{
			if (sound != null && !mute && AudioListener.volume > 0)
				Engine.sounds.Add (sound.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public Vector3 force;			//All the force added so far

		public void AddForce (Vector3 added) { force = force + added; }
	}

	// rpm is set by the host in place of the physics.
	public class WheelCollider : Component
	{
		public float radius = 0.5f;
		public float rpm;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		public Collision (GameObject other) { gameObject = other; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
