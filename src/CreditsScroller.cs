/*
 * Holds the credits still for three seconds after Start, then slides them down every frame until
 * CREDITS_SCROLL_TIME seconds after Start. Both coroutines start together, so scrolling lasts
 * about 47.96 seconds, roughly 3597 units of travel.
 */
using UnityEngine;
using System.Collections;

public class CreditsScroller : MonoBehaviour {
  private const string HOME_SCENE = "Home";
  private const float CREDITS_SCROLL_TIME = 50.96f; // In seconds.
  private const float SCROLL_SPEED = 75f; // In pixels

  private bool ShouldScroll;

  void Start() {
    ShouldScroll = false;
    StartCoroutine(WaitThenShouldScroll());
    StartCoroutine(WaitThenStop());
  }

  void Update() {
    if (ShouldScroll) {
      transform.localPosition -= Vector3.up * Time.deltaTime * SCROLL_SPEED;
    }
  }

  private IEnumerator WaitThenShouldScroll() {
    yield return new WaitForSeconds(3);
    ShouldScroll = true;
  }

  private IEnumerator WaitThenStop() {
    yield return new WaitForSeconds(CREDITS_SCROLL_TIME);
    ShouldScroll = false;
  }
}
