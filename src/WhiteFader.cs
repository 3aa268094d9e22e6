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
        iTween.ValueTo(gameObject, new Hashtable {
            {"from", 1f}, {"to", 0f}, {"time", FadeTime}, {"easetype", iTween.EaseType.linear},
            {"onupdate", "SetAlpha"}, {"onupdatetarget", gameObject}
        });
    }

    private void SetAlpha(float alpha) {
        UISprite.alpha = alpha;
    }
}
