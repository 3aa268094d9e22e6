/*
 * Gives each listed MaterialChanger the theme's ground material and, when the theme has decor,
 * adds that prefab as a child.
 */
using UnityEngine;

public class ChunkThemer : MonoBehaviour {
  public MaterialChanger[] MaterialChangers;

  public void Initialize(DungeonTheme theme) {
    foreach (MaterialChanger materialChanger in MaterialChangers) {
      materialChanger.ChangeMaterial(theme.Ground);
    }

    if (theme.DecorPrefab != null) {
      GameObject decor = Instantiate(theme.DecorPrefab,
        Vector3.zero,
        Quaternion.identity) as GameObject;
      decor.transform.parent = this.gameObject.transform;
      // Reparenting keeps the world origin as the decor's position, so the local position is reset
      // to put it at the chunk's origin.
      decor.transform.localPosition = Vector3.zero;
    }
  }
}
