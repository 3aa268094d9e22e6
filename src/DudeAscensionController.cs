/*
 * Ends a run in success, raising the ascension event, rewarding coins, recording completion,
 * playing effects, disabling the world, switching the UI and showing the win animation before
 * ending the game. The instance is the component on the object tagged "Dolly", found once and then
 * cached.
 */
using UnityEngine;

public class DudeAscensionController : MonoBehaviour {
  public ParticleSystem PlayerAscensionEffect;
  public GameEnder GameEnder;
  public SoundEffectPlayer SoundEffectPlayer;
  public ActionBase DudeAccelerationAction;
  public DudeAnimator DudeAnimator;
  public GameObject DudeShadow;

  private static DudeAscensionController instance;

  public static DudeAscensionController Instance {
    get {
      if (instance == null) {
        instance = GameObject.FindWithTag("Dolly").GetComponent<DudeAscensionController>();
      }
      return instance;
    }
  }

  public void Ascend() {
    Events.instance.Raise(new AscensionEvent());
    MatchCoins();
    RecordStatistics();
    FadeFromWhite();
    PlayerAscensionEffect.Play();
    DudeAccelerationAction.Act();
    SoundEffectPlayer.Play();
    WorldDisabler.Instance.Disable();
    TransitionToSuccess();
    DudeAnimator.Win();
    DudeShadow.SetActive(false);
    GameEnder.EndGame();
  }
  private void MatchCoins() {
    // The count is passed before doubling: 15 collected coins go to PickupCoins as 15, and the
    // statistic then reads 30.
    PlayerSettings.Instance.PickupCoins(GameStatistics.CoinsCollected);
    GameStatistics.CoinsCollected *= 2;
  }

  private void RecordStatistics() {
    GameStatistics.DidComplete = true;
  }

  private void FadeFromWhite() {
    WhiteFader.Instance.ShowThenFade();
  }

  private void TransitionToSuccess() {
    GameUiTransitioner.Instance.TransitionToSuccess();
  }
}
