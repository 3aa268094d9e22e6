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
        iTween.ValueTo(gameObject, new Hashtable {
            {"from", UILabel.alpha}, {"to", alpha}, {"time", FadeTime}, {"easetype", iTween.EaseType.linear},
            {"onupdate", "SetAlpha"}, {"onupdatetarget", gameObject}
        });
    }

    private void SetAlpha(float alpha) {
        UILabel.alpha = alpha;
    }
}
