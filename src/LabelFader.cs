/*
 * Fades a UILabel's alpha linearly, from whatever it is now to 1 or 0, over FadeTime seconds. An
 * iTween value tween does the fade and calls SetAlpha on this object on each update.
 */
using System.Collections;
using UnityEngine;

public class LabelFader : MonoBehaviour {
    public UILabel UILabel;
    public float FadeTime = 1f;

    public void FadeIn() {
        FadeTo(1f);
    }

    public void FadeOut() {
        FadeTo(0f);
    }

    private void FadeTo(float alpha) {
        Hashtable parameters = new Hashtable();
        parameters.Add("from", UILabel.alpha);
        parameters.Add("to", alpha);
        parameters.Add("time", FadeTime);
        parameters.Add("easetype", iTween.EaseType.linear);
        // iTween calls back by this method name, so renaming SetAlpha stops the fade from reaching
        // the label.
        parameters.Add("onupdate", "SetAlpha");
        parameters.Add("onupdatetarget", gameObject);
        iTween.ValueTo(gameObject, parameters);
    }

    private void SetAlpha(float alpha) {
        UILabel.alpha = alpha;
    }
}
