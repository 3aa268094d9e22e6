/*
 * Once Propel is called, moves this object each frame toward the target given to Initialize, at
 * Speed units a second, and stops on it.
 */
using UnityEngine;

public class PickupPropeller : MonoBehaviour {
    public float Speed = 20f;

    private GameObject target;
    private bool propelled;

    public void Initialize(GameObject target) {
        this.target = target;
    }

    public void Propel() {
        propelled = true;
    }

    void Update() {
        if (propelled) {
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Speed * Time.deltaTime);
        }
    }
}
