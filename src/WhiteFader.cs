/*
 * Drives a UISprite's alpha with an iTween value tween whose updates call SetAlpha by name. The
 * instance is found by the WhiteFader tag on first access and cached.
 */
using System.Collections;
using UnityEngine;

public class WhiteFader : MonoBehaviour {
    private static WhiteFader instance;
    public UISprite UISprite;
    public float FadeTime = 1f;

    public static WhiteFader Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("WhiteFader").GetComponent<WhiteFader>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Shows the sprite fully opaque, then fades it out over FadeTime.
    /// </summary>
    public void ShowThenFade() {
        UISprite.alpha = 1f;
        Hashtable parameters = new Hashtable();
        // The tween starts at 1 rather than the current alpha, so a flash during a fade starts
        // again from full.
        parameters.Add("from", 1f);
        parameters.Add("to", 0f);
        parameters.Add("time", FadeTime);
        parameters.Add("easetype", iTween.EaseType.linear);
        parameters.Add("onupdate", "SetAlpha");
        parameters.Add("onupdatetarget", gameObject);
        iTween.ValueTo(gameObject, parameters);
    }

    private void SetAlpha(float alpha) {
        UISprite.alpha = alpha;
    }
}
