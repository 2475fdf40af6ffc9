// Stand-in for Unity's UnityEngine audio types (not Unity's code): AudioClip and AudioSource, written from how
// the game calls them. Playing records "sound: <clip name>" into Engine.Records.
namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public int priority = 128;
		public bool loop;
		bool playing;

		// Clips have no length here: a played clip counts as playing until Stop.
		public bool isPlaying { get { return playing; } }

		public void Play()
		{
			playing = clip != null;
			if (playing) Engine.Records.Add("sound: " + clip.name);
		}
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null) Engine.Records.Add("sound: " + clip.name);
		}
	}
}
