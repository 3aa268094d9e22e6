using System.Linq;
using UnityEngine;

public static class SpriteResourceLoader {
    /// <summary>
    /// The sprites in Resources/Sprites whose name starts with prefix, in name order.
    /// </summary>
    public static Sprite[] LoadAllWithPrefix(string prefix) {
        return Resources.LoadAll<Sprite>("Sprites").Where(sprite => sprite.name.StartsWith(prefix)).OrderBy(sprite => sprite.name).ToArray();
    }
}
