/*
 * Sizes the vacuum's trigger sphere from the equipment's cumulative CoinVacuumRadius modifier,
 * ignoring the item passed in.
 */
using UnityEngine;

public class CoinVacuumInitializer : ItemInitializer {
  public SphereCollider SphereCollider;

  public override void Initialize(Item item) {
    SphereCollider.radius = GameOptions.Equipment.CumulativeModifier(ModifierType.CoinVacuumRadius);
  }
}
