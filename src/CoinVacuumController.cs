/*
 * When a collider on the Pickup layer enters this trigger, its PickupPropeller is initialized with
 * this object and then propelled, so every Pickup-layer object needs that component.
 */
using UnityEngine;

public class CoinVacuumController : MonoBehaviour {
  void OnTriggerEnter(Collider other) {
    if (CollidedWithPickup(other)) {
      PickupPropeller propeller = other.gameObject.GetComponent<PickupPropeller>();
      propeller.Initialize(gameObject);
      propeller.Propel();
    }
  }
  
  private bool CollidedWithPickup(Collider other) {
    return other.gameObject.layer == LayerMask.NameToLayer("Pickup");
  }
}
