/*
 * Hides the assigned window through its WindowTransitioner when the action runs.
 */
using UnityEngine;

public class DismissWindowAction : ActionBase {
  public WindowTransitioner WindowTransitioner;

  public override void Act() {
    WindowTransitioner.Hide();
  }
}
