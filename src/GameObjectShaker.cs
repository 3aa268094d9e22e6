using UnityEngine;
using System.Collections;

public class GameObjectShaker : MonoBehaviour {
    public float Duration = 0.5f;
    public float Magnitude = 0.25f;

    public void Shake() {
        StartCoroutine(ShakeForDuration());
    }

    /// <summary>
    /// A new random offset from the starting spot each frame, then back to that spot.
    /// </summary>
    private IEnumerator ShakeForDuration() {
        Vector3 origin = transform.localPosition;
        for (float elapsed = 0f; elapsed < Duration; elapsed += Time.deltaTime) {
            transform.localPosition = origin + new Vector3(Random.Range(-Magnitude, Magnitude), Random.Range(-Magnitude, Magnitude), Random.Range(-Magnitude, Magnitude));
            yield return null;
        }
        transform.localPosition = origin;
    }
}
