/*
 * Loads a scene by name through Application.LoadLevel. The one instance is found by its
 * SceneTransitioner tag on first access and cached in a static field.
 */
using UnityEngine;

public class SceneTransitioner : MonoBehaviour {
    private static SceneTransitioner instance;

    public static SceneTransitioner Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("SceneTransitioner").GetComponent<SceneTransitioner>();
            }
            return instance;
        }
    }

    public void TransitionTo(string scene) {
        Application.LoadLevel(scene);
    }
}
