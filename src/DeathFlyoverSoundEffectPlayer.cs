/*
 * Plays the reverse sound at once and the low hit after LowHitDelay seconds. Stop halts both and
 * cancels the pending coroutine, so a stopped flyover does not play the low hit later.
 */
using UnityEngine;
using System.Collections;

public class DeathFlyoverSoundEffectPlayer : MonoBehaviour {
  public SoundEffectPlayer ReversePlayer;
  public SoundEffectPlayer LowHitPlayer;
  public float LowHitDelay = 3.5f;

  public void Play() {
    ReversePlayer.Play();
    StartCoroutine(WaitThenPlay(LowHitDelay, LowHitPlayer));
  }

  private IEnumerator WaitThenPlay(float delay, SoundEffectPlayer player) {
    yield return new WaitForSeconds(delay);
    player.Play();
  }

  public void Stop() {
    ReversePlayer.Stop();
    LowHitPlayer.Stop();
    StopAllCoroutines();
  }
}
