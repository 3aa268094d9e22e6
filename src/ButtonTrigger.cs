using UnityEngine;

public class ButtonTrigger : MonoBehaviour {
    public ActionBase Action;

    private bool isEnabled = true;

    public void Enable() {
        isEnabled = true;
    }

    public void Disable() {
        isEnabled = false;
    }

    /// <summary>
    /// Sent by NGUI on a click.
    /// </summary>
    void OnClick() {
        if (isEnabled) {
            Action.Act();
        }
    }
}
