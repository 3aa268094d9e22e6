/*
 * Plays named sound groups from a scene-wide list of composite audio sources, which it finds
 * through a tag the first time it is used.
 */
using System.Linq;
using UnityEngine;

public class GlobalAudioRepository : MonoBehaviour {
    private static GlobalAudioRepository instance;

    public CompositeAudioSource[] CompositeAudioSources;

    public static GlobalAudioRepository Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("GlobalAudioRepository").GetComponent<GlobalAudioRepository>();
            }
            return instance;
        }
    }

    public void Play(string name) {
        // The name is looked up in CompositeAudioSources on every call; no result is cached.
        Play(Find(name));
    }

    public void Play(CompositeAudioSource compositeAudioSource) {
        compositeAudioSource.Play();
    }

    public CompositeAudioSource Find(string name) {
        // Single throws when no source, or more than one source, has this name, so every name must
        // be present exactly once.
        return CompositeAudioSources.Single(source => source.Name == name);
    }
}
