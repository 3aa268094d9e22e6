/*
 * Destroys the assigned Target object whenever the action runs.
 */
using UnityEngine;

public class DestroyAction : ActionBase {
  public GameObject Target;

  public override void Act() {
    Destroy(Target);
  }
}
