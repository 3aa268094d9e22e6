/*
 * Starts the music source only while the player's settings enable music.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
    public AudioSource AudioSource;

    public void Play() {
        if (PlayerSettings.Instance.MusicEnabled) {
            AudioSource.Play();
        }
    }
}
