using System.Linq;
using UnityEngine;

public static class SpriteResourceLoader {
    /// <summary>
    /// The sprites in Resources/Sprites whose name starts with prefix, in name order.
    /// </summary>
    public static Sprite[] LoadAllWithPrefix(string prefix) {
        return Resources.LoadAll<Sprite>("Sprites").Where(s => s.name.StartsWith(prefix)).OrderBy(s => s.name).ToArray();
    }
}
