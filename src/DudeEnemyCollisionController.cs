/*
 * Decides what happens when the dude's trigger meets a hostile collider. Every such hit shakes the
 * camera and pauses briefly, even while invincible. A shield then absorbs the hit; without one, a
 * super-sized dude shrinks, and otherwise the dude bleeds and dies.
 */
using UnityEngine;
using System.Collections;

public class DudeEnemyCollisionController : MonoBehaviour {
  private const float INVINCIBILITY_PERIOD = 0.5f;

  public DudeSuperSizer DudeSuperSizer;
  public ActionBase BloodSpawner;

  private int AbsorbingHitsLeft;
  private bool invincible;

  public void Initialize() {
    // The cumulative HitAbsorbing modifier is truncated, so 2.9 gives two shields.
    AbsorbingHitsLeft = (int)GameOptions.Equipment.CumulativeModifier(ModifierType.HitAbsorbing);
  }

  void OnTriggerEnter(Collider other) {
    if (CollidedWithHostile(other)) {
      CameraShaker.Instance.Shake();
      HitPauser.Instance.HitPause();

      // A hit inside the half-second window after an absorbed hit changes nothing beyond the shake
      // and pause.
      if (invincible) { return; }

      if (AbsorbingHitsLeft > 0) {
        AbsorbingHitsLeft--;
        invincible = true;
        StartCoroutine(WaitThenDeinvinciblize(INVINCIBILITY_PERIOD));
        // The flag is true when this hit used the last shield; with one shield, the first hit
        // raises true and the next hit after the window falls through to the other cases.
        Events.instance.Raise(new HitAbsorbedEvent(AreShieldsDestroyed));
      } else if (DudeSuperSizer.IsSuperSized) {
        DudeSuperSizer.Shrink();
      } else {
        BloodSpawner.Act();
        DudeDeathController.Instance.Die();
      }
    }
  }

  private IEnumerator WaitThenDeinvinciblize(float seconds) {
    yield return new WaitForSeconds(seconds);
    invincible = false;
  }

  private bool AreShieldsDestroyed { get { return AbsorbingHitsLeft == 0; } }

  private bool CollidedWithHostile(Collider other) {
    // With the Fireproof modifier, objects tagged "Lava" count as harmless whatever their layer.
    if (GameOptions.Equipment.HasModifier(ModifierType.Fireproof) && other.gameObject.tag == "Lava") {
      return false;
    }
    return other.gameObject.layer == LayerMask.NameToLayer("Enemy") ||
           other.gameObject.layer == LayerMask.NameToLayer("EnemyProjectile") ||
           other.gameObject.layer == LayerMask.NameToLayer("Obstacle"); 
  }
}
