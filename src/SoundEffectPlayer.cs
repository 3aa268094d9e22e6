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
        iTween.ValueTo(gameObject, new Hashtable {
            {"from", AudioSource.volume}, {"to", 0f}, {"time", seconds}, {"easetype", iTween.EaseType.linear},
            {"onupdate", "SetVolume"}, {"onupdatetarget", gameObject},
            {"oncomplete", "Stop"}, {"oncompletetarget", gameObject}
        });
    }

    private void SetVolume(float volume) {
        AudioSource.volume = volume;
    }
}
