/*
 * Instantiates the repository's chunk prefab at a world position and attaches it to the parent,
 * then has its ChunkInitializer populate and theme it.
 */
using UnityEngine;

public class ChunkFactory {
  public static GameObject Create(string[] chunkDefinition, DungeonTheme theme, Vector3 position, Transform parent) {
    GameObject chunk = Object.Instantiate(Prefab, position, Quaternion.identity) as GameObject;
    chunk.transform.parent = parent;
    chunk.GetComponent<ChunkInitializer>().Initialize(chunkDefinition, theme);
    return chunk;
  }

  private static GameObject Prefab {
    get { return PrefabRepository.Instance.ChunkPrefab; }
  }
}
