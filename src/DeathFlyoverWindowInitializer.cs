/*
 * When the window initializes, this hands the animator the dying player's transform and
 * PostAnimationAction.Act as its completion callback. It then starts the flyover after WaitTime
 * seconds, 2 by default.
 */
using UnityEngine;
using System.Collections;

public class DeathFlyoverWindowInitializer : WindowInitializer {
  public Camera FlyoverCamera;
  public DeathFlyoverAnimator DeathFlyoverAnimator;
  public ActionBase PostAnimationAction;
  public float WaitTime = 2f;

  public override void Initialize() {
    DeathFlyoverAnimator.Initialize(DudeDeathController.Instance.PlayerTransform, PostAnimationAction.Act);
    StartCoroutine(WaitThenAnimate());
  }

  private IEnumerator WaitThenAnimate() {
    yield return new WaitForSeconds(WaitTime);
    DeathFlyoverAnimator.Animate();
  }
}
