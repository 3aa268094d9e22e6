using UnityEngine;

public class CameraObstructionRemover : MonoBehaviour {
    public LayerMask ObstructionLayers;

    /// <summary>
    /// Deactivates every obstruction within the sphere whose diameter is the line from-to.
    /// </summary>
    public void Remove(Vector3 from, Vector3 to) {
        Collider[] obstructions = Physics.OverlapSphere((from + to) / 2f, Vector3.Distance(from, to) / 2f, ObstructionLayers);
        foreach (Collider obstruction in obstructions) {
            obstruction.gameObject.SetActive(false);
        }
    }
}
