/*
 * Ends a run in death, applying the skid speed modifier, the death animation, blood, the death
 * sound and the switch to the death flyover UI, then ending the game. The instance is the
 * component on the object tagged "Dolly", found once and cached; DeathFlyoverWindowInitializer
 * reads PlayerTransform from it. After DudeAnimator.Die, later Run and Slow calls have no effect.
 */
using UnityEngine;

public class DudeDeathController : MonoBehaviour {
  public GameEnder GameEnder;
  public DudeAnimator DudeAnimator;
  public DudePropeller DudePropeller;
  public ActionBase BloodSpawnAction;
  public ActionBase DeathSoundEffect;
  public Transform PlayerTransform;
  public SpeedModifier DeathSkidSpeedModifier;

  private static DudeDeathController instance;

  public static DudeDeathController Instance {
    get {
      if (instance == null) {
        instance = GameObject.FindWithTag("Dolly").GetComponent<DudeDeathController>();
      }
      return instance;
    }
  }

  public void Die() {
    DudePropeller.ModifySpeed(DeathSkidSpeedModifier);
    DudeAnimator.Die();
    BloodSpawnAction.Act();
    DeathSoundEffect.Act();
    GameUiTransitioner.Instance.TransitionToDeathFlyover();
    GameEnder.EndGame();
  }

  private void TakeScreenshot() {
    DeathScreenshotRepository.LastScreenshotPath = ScreenshotFactory.Create();
  }
}
