/*
 * A tagged scene-wide entry point that runs the configured hit-pause action on request.
 */
using UnityEngine;

public class HitPauser : MonoBehaviour {
    private static HitPauser instance;
    public ActionBase HitPauseAction;

    /// <summary>
    /// Found by the "HitPauser" tag on first access and cached for every later call.
    /// </summary>
    public static HitPauser Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("HitPauser").GetComponent<HitPauser>();
            }
            return instance;
        }
    }

    public void HitPause() {
        HitPauseAction.Act();
    }
}
