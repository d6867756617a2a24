/*
 * At Start, adds a looping, fully 2D AudioSource for SoundClip and hands it to the SoundManager
 * singleton to play, instead of letting it play on awake.
 */
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
	public class BackgroundMusic : PersistentHumbleSingleton<BackgroundMusic>
	{
		public AudioClip SoundClip;

		protected AudioSource _source;

		protected virtual void Start()
		{
			_source = gameObject.AddComponent<AudioSource>();
			_source.playOnAwake = false;
			_source.spatialBlend = 0f;
			_source.rolloffMode = AudioRolloffMode.Logarithmic;
			_source.loop = true;
			_source.clip = SoundClip;
			PersistentSingleton<SoundManager>.Instance.PlayBackgroundMusic(_source);
		}
	}
}
