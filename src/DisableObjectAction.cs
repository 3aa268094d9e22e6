/*
 * Deactivates the assigned Target object whenever the action runs.
 */
using UnityEngine;

public class DisableObjectAction : ActionBase {
  public GameObject Target;

  public override void Act() {
    Target.SetActive(false);
  }
}
