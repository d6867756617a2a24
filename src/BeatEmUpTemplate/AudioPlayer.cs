using UnityEngine;

namespace BeatEmUpTemplate
{
	/// <summary>
	/// Plays the AudioItems of its list by name; it becomes GlobalAudioPlayer.audioPlayer when its
	/// object wakes.
	/// </summary>
	public class AudioPlayer : MonoBehaviour
	{
		public AudioItem[] AudioList;

		private AudioSource musicSource;

		private void Awake()
		{
			GlobalAudioPlayer.audioPlayer = this;
		}

		public void playSFX(string name)
		{
			playSFXAtPosition(name, transform.position, null);
		}

		public void playSFXAtPosition(string name, Vector3 position)
		{
			playSFXAtPosition(name, position, null);
		}

		/// <summary>
		/// Plays the effect on an object of its own at that position, removed when the clip ends.
		/// </summary>
		public void playSFXAtPosition(string name, Vector3 position, Transform parent)
		{
			AudioItem item = ReadyItem(name);
			if (item == null)
			{
				return;
			}
			GameObject sfx = new GameObject(name);
			sfx.transform.position = position;
			sfx.transform.parent = parent;
			AudioSource source = Play(sfx.AddComponent<AudioSource>(), item);
			if (!item.loop)
			{
				Destroy(sfx, source.clip.length);
			}
		}

		public void playMusic(string name)
		{
			AudioItem item = ReadyItem(name);
			if (item != null)
			{
				if (musicSource == null)
				{
					musicSource = gameObject.AddComponent<AudioSource>();
				}
				Play(musicSource, item);
			}
		}

		/// <summary>
		/// The named item, or null when there is none or it played less than MinTimeBetweenCall ago.
		/// </summary>
		private AudioItem ReadyItem(string name)
		{
			foreach (AudioItem item in AudioList)
			{
				if (item.name == name)
				{
					if (item.lastTimePlayed > 0f && Time.time < item.lastTimePlayed + item.MinTimeBetweenCall)
					{
						return null;
					}
					item.lastTimePlayed = Time.time;
					return item;
				}
			}
			Debug.Log("No audio item named " + name);
			return null;
		}

		private AudioSource Play(AudioSource source, AudioItem item)
		{
			source.clip = item.clip[Random.Range(0, item.clip.Length)];
			source.volume = item.volume;
			source.loop = item.loop;
			source.Play();
			return source;
		}
	}
}
