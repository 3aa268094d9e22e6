/*
 * Sprite name prefixes per dude state, handed to DudeAnimator.Initialize by GameInitializer.
 */
using UnityEngine;

public class Character : MonoBehaviour {
    public string RunSpritePrefix;
    public string DieSpritePrefix;
    public string WinSpritePrefix;
    public string SlowSpritePrefix;
}
