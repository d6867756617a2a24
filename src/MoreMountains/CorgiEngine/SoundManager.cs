using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
	/// <summary>
	/// Plays the background music handed to it, and stops and resumes it.
	/// </summary>
	public class SoundManager : PersistentSingleton<SoundManager>
	{
		protected AudioSource _backgroundMusic;

		public virtual void PlayBackgroundMusic(AudioSource musicAudioSource)
		{
			stopMusic();
			_backgroundMusic = musicAudioSource;
			_backgroundMusic.Play();
		}

		public virtual void stopMusic()
		{
			if (_backgroundMusic != null)
			{
				_backgroundMusic.Stop();
			}
		}

		public virtual void playMusic()
		{
			if (_backgroundMusic != null)
			{
				_backgroundMusic.Play();
			}
		}
	}
}
