/*
 * Reveals a score in two delayed steps: after initialWait the movement action plays, and
 * CountDelay seconds later the label counts up. A sound plays only for scores of 10 or more. For
 * example, initialWait 0.5 with the default delay starts counting 1.7 seconds after Animate.
 */
using UnityEngine;
using System.Collections;

public class CountBounceAnimation : MonoBehaviour {
  private const float MIN_SCORE_FOR_SOUND = 10f;

  public ActionBase MovementAction;
  public CountAction CountAction;
  public SoundEffectPlayer SoundEffect;
  
  public float CountDelay = 1.2f;

  private int score;

  public void Animate(int score, float initialWait) {
    this.score = score;
    CountAction.Initialize(score);
    StartCoroutine(WaitThenMove(initialWait));
  }

  private IEnumerator WaitThenMove(float initialWait) {
    yield return new WaitForSeconds(initialWait);
    MovementAction.Act();
    StartCoroutine(WaitThenCount());
  }

  private IEnumerator WaitThenCount() {
    yield return new WaitForSeconds(CountDelay);
    if (score >= MIN_SCORE_FOR_SOUND) {
      SoundEffect.Play();
    }
    CountAction.Act();
  }
}
