/*
 * Shows Messages in order in Label, one for each DisplayNextMessage call. The instance is found by
 * its tag once and then cached.
 */
using UnityEngine;

public class TutorialMessageSequencer : MonoBehaviour {
    private static TutorialMessageSequencer instance;
    public string[] Messages;
    public UILabel Label;

    private int nextIndex;

    public static TutorialMessageSequencer Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("TutorialMessageSequencer").GetComponent<TutorialMessageSequencer>();
            }
            return instance;
        }
    }

    public void DisplayNextMessage() {
        // The first call shows Messages[0]; a call after the last message indexes past the array
        // and throws.
        Label.text = Messages[nextIndex++];
    }
}
