/*
 * Ground material and decor prefab for one dungeon, serialized inline with it.
 */
using UnityEngine;

[System.Serializable]
public class DungeonTheme {
    public Material Ground;
    public GameObject DecorPrefab;
}
