/*
 * A named, serializable group of audio sources. Play picks one at random, at index 0 to Length -
 * 1, and plays it only when sound is enabled in the player settings.
 */
using System;
using UnityEngine;

[Serializable]
public class CompositeAudioSource {
  public string Name;
  public AudioSource[] AudioSources;

  public void Play() {
    if (PlayerSettings.Instance.SoundEnabled) {
      RandomAudioSource.Play();
    }
  }

  private AudioSource RandomAudioSource {
    get { return AudioSources[UnityEngine.Random.Range(0, AudioSources.Length)]; }
  }
}
