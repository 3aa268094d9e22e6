/*
 * Plays its audio source only while sound is enabled in the player's settings, and can stop it. It
 * can also fade the volume to zero over the given seconds with an iTween tween that calls Stop
 * when the fade is done.
 */
using System.Collections;
using UnityEngine;

public class SoundEffectPlayer : MonoBehaviour {
    public AudioSource AudioSource;

    public void Play() {
        if (PlayerSettings.Instance.SoundEnabled) {
            AudioSource.Play();
        }
    }

    public void Stop() {
        AudioSource.Stop();
    }

    public void FadeOut(float seconds) {
        Hashtable parameters = new Hashtable();
        // The fade leaves the volume at 0, and Play does not set it back.
        parameters.Add("from", AudioSource.volume);
        parameters.Add("to", 0f);
        parameters.Add("time", seconds);
        parameters.Add("easetype", iTween.EaseType.linear);
        parameters.Add("onupdate", "SetVolume");
        parameters.Add("onupdatetarget", gameObject);
        parameters.Add("oncomplete", "Stop");
        parameters.Add("oncompletetarget", gameObject);
        iTween.ValueTo(gameObject, parameters);
    }

    private void SetVolume(float volume) {
        AudioSource.volume = volume;
    }
}
