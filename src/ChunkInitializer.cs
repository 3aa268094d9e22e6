/*
 * Fills a chunk with elements from its row definitions first, then applies the theme's ground
 * materials and decor.
 */
using UnityEngine;

public class ChunkInitializer : MonoBehaviour {
  public ChunkThemer ChunkThemer;
  public ChunkPopulator ChunkPopulator;

  public void Initialize(string[] dungeonDefinition, DungeonTheme theme) {
    ChunkPopulator.Populate(dungeonDefinition, theme);
    ChunkThemer.Initialize(theme);
  }
}
