/*
 * Melts an iceberg when an object on the player-projectile layer enters its trigger while the
 * selected active item has a fire-weapon modifier. It then shakes the camera and removes the
 * trigger collider.
 */
using UnityEngine;

public class IcebergPlayerProjectileCollisionController : MonoBehaviour {
    public ActionBase MeltAction;
    public Collider Collider;

    void OnTriggerEnter(Collider other) {
        if(CollidedWithHostile(other) && HasFireWeapon) {
            CameraShaker.Instance.Shake();
            MeltAction.Act();
            // Destroying the collider stops later trigger events, so the melt can happen only
            // once.
            Destroy(Collider);
        }
    }

    private bool CollidedWithHostile(Collider other) {
        // This matches only the "PlayerProjectile" layer. The layer index is looked up by name on
        // each call.
        return other.gameObject.layer == LayerMask.NameToLayer("PlayerProjectile");
    }

    private bool HasFireWeapon {
        get {
            return GameOptions.Equipment.SelectedActiveItemHasModifierType(ModifierType.FireWeapon);
        }
    }
}
