/*
 * Hits every enemy whose collider lies within Radius of this object, on the layers in LayerMask,
 * when the action runs.
 */
using UnityEngine;

public class GibEnemiesAction : ActionBase {
    public float Radius;
    public LayerMask LayerMask;

    public override void Act() {
        Collider[] results = Physics.OverlapSphere(transform.position, Radius, LayerMask);
        // Colliders without an EnemyCollisionController are skipped. An enemy with several
        // colliders inside the sphere gets one Hit per collider.
        foreach (Collider collider in results) {
            EnemyCollisionController enemyCollisionController = collider.GetComponent<EnemyCollisionController>();
            if(enemyCollisionController != null) {
                enemyCollisionController.Hit();
            }
        }
    }
}
