/*
 * Shows an instruction label briefly: it fades in on Start, fades out after two seconds and
 * destroys its object after four.
 */
using System.Collections;
using UnityEngine;

public class InstructionsDisplayer : MonoBehaviour {
    private const float FADE_OUT_DELAY = 2.0f;
    private const float DESTROY_DELAY = 4.0f;

    public LabelFader LabelFader;

    void Start () {
        LabelFader.FadeIn();
        StartCoroutine(WaitThenFadeOut());
        // Destruction at 4 s leaves the fade-out that starts at 2 s about two seconds to finish.
        Destroy(gameObject, DESTROY_DELAY);
    }

    private IEnumerator WaitThenFadeOut() {
        yield return new WaitForSeconds(FADE_OUT_DELAY);
        LabelFader.FadeOut();
    }
}
