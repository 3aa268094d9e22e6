using UnityEngine;
using System.Collections;

public class GameObjectShaker : MonoBehaviour {
    public float Duration = 0.5f;
    public float Magnitude = 0.25f;

    private Vector3 origin;
    private int shakesRunning;

    public void Shake() {
        StartCoroutine(ShakeForDuration());
    }

    /// <summary>
    /// A new random offset from the rest spot each frame, then back to that spot. A shake that
    /// starts during another keeps the first one's rest spot, and the last one to end goes back.
    /// </summary>
    private IEnumerator ShakeForDuration() {
        if (shakesRunning++ == 0) {
            origin = transform.localPosition;
        }
        for (float elapsed = 0f; elapsed < Duration; elapsed += Time.deltaTime) {
            transform.localPosition = origin + new Vector3(Random.Range(-Magnitude, Magnitude), Random.Range(-Magnitude, Magnitude), Random.Range(-Magnitude, Magnitude));
            yield return null;
        }
        if (--shakesRunning == 0) {
            transform.localPosition = origin;
        }
    }
}
