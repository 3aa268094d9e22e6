/*
 * Tracks super size; Shrink clears the flag and restores unit scale.
 */
using UnityEngine;

public class DudeSuperSizer : MonoBehaviour {
    public bool IsSuperSized;

    public void Shrink() {
        IsSuperSized = false;
        transform.localScale = Vector3.one;
    }
}
