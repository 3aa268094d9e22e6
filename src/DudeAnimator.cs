/*
 * Plays looping sprite animations for the character, switching between run, slow, die and win
 * frame sets. Initialize loads each set from sprites named by the character's prefixes, starts on
 * run, and starts a coroutine that shows the next frame every TimeBetweenFrames seconds, 8 frames
 * a second at the default 0.125. Run and Slow take effect only while run or slow is showing, so
 * they are ignored after Die or Win, while Die and Win always switch. Win draws the sprite on the
 * Foreground sorting layer, and Run and Die put it back on Default.
 */
using System.Collections;
using UnityEngine;

public class DudeAnimator : MonoBehaviour {
  private const string DEFAULT_LAYER = "Default";
  private const string FOREGROUND_LAYER = "Foreground";

  public float TimeBetweenFrames = 0.125f;
  public SpriteRenderer SpriteRenderer;

  private SpriteCycler activeSpriteCycler;
  private SpriteCycler runSpriteCycler;
  private SpriteCycler dieSpriteCycler;
  private SpriteCycler winSpriteCycler;
  private SpriteCycler slowSpriteCycler;

  public void Initialize(Character character) {
    runSpriteCycler = GenerateSpriteCyclerForPrefix(character.RunSpritePrefix);
    dieSpriteCycler = GenerateSpriteCyclerForPrefix(character.DieSpritePrefix);
    winSpriteCycler = GenerateSpriteCyclerForPrefix(character.WinSpritePrefix);
    slowSpriteCycler = GenerateSpriteCyclerForPrefix(character.SlowSpritePrefix);
    activeSpriteCycler = runSpriteCycler;

    StartCoroutine(WaitThenDisplayNextFrame());
  }

  private SpriteCycler GenerateSpriteCyclerForPrefix(string prefix) {
    return new SpriteCycler(SpriteResourceLoader.LoadAllWithPrefix(prefix));
  }

  public void Run() {
    if (IsActive) {
      activeSpriteCycler = runSpriteCycler;
      SpriteRenderer.sortingLayerName = DEFAULT_LAYER;
    }
  }

  public void Slow() {
    if (IsActive) {
      activeSpriteCycler = slowSpriteCycler;
    }
  }

  public void Die() {
    activeSpriteCycler = dieSpriteCycler;
    SpriteRenderer.sortingLayerName = DEFAULT_LAYER;
  }

  public void Win() {
    activeSpriteCycler = winSpriteCycler;
    SpriteRenderer.sortingLayerName = FOREGROUND_LAYER;
  }

  private bool IsActive {
    get { return activeSpriteCycler == slowSpriteCycler || activeSpriteCycler == runSpriteCycler; }
  }

  private IEnumerator WaitThenDisplayNextFrame() {
    // Each tick reads activeSpriteCycler afresh, so a switch shows from the next frame; the
    // coroutine then reschedules itself.
    SpriteRenderer.sprite = activeSpriteCycler.Next();
    yield return new WaitForSeconds(TimeBetweenFrames);
    StartCoroutine(WaitThenDisplayNextFrame());
  }
}
