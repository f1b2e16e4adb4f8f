// Stand-in for Unity's Terrain, AudioSource, AudioClip, Animation, WrapMode, Collider and Collision.
// The terrain is flat at a set height; sound and animation are recorded, not played (no device).
namespace UnityEngine {
	public class Terrain : Behaviour {
		public static Terrain activeTerrain { get; private set; }
		public float height;
		void Awake () { activeTerrain = this; }

		/// <summary>The height at a world position, relative to the terrain's own position.</summary>
		public float SampleHeight (Vector3 worldPosition) { return height; }
	}

	public class AudioClip : Object {
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>How many sounds were started, and the last one.</summary>
		public int played { get; private set; }
		public AudioClip lastPlayed { get; private set; }

		public void Play () {
			isPlaying = true;
			played++;
			lastPlayed = clip;
		}

		public void PlayOneShot (AudioClip clip) {
			played++;
			lastPlayed = clip;
		}

		public void Stop () { isPlaying = false; }
		public void Pause () { isPlaying = false; }
	}

	public enum WrapMode { Default = 0, Once = 1 }

	public class Animation : Behaviour {
		public WrapMode wrapMode;
		/// <summary>The last clip played.</summary>
		public string playing { get; private set; }
		public void Play (string animation) { playing = animation; }
	}

	public class Collider : Component { }

	public class Collision { }
}
