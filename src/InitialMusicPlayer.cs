/*
 * Starts the assigned music player when the object starts.
 */
using UnityEngine;

public class InitialMusicPlayer : MonoBehaviour {
    public MusicPlayer MusicPlayer;

    void Start () {
        MusicPlayer.Play();
    }
}
