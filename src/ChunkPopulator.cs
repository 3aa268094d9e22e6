/*
 * Places one dungeon element per character of a chunk definition on a 4-unit grid. Each row is a
 * step along local z and each column a step along local x, centred across the chunk.
 */
using UnityEngine;

public class ChunkPopulator : MonoBehaviour {
  private const float CELL_SIZE       = 4f;
  private const float CELLS_PER_ROW   = 3f;
  private const float CENTER_OFFSET   = -CELL_SIZE * CELLS_PER_ROW / 2f;
  private const float HALF_CELL_SIZE  = CELL_SIZE / 2f;

  public void Populate(string[] dungeonDefinition, DungeonTheme theme) {
    for (int row = 0; row < dungeonDefinition.Length; row++) {
      string rowDefinition = dungeonDefinition[row];
      for (int col = 0; col < rowDefinition.Length; col++) {
        char charInDungeon = rowDefinition[col];
        
        // Columns 0, 1 and 2 land at local x -4, 0 and 4, and rows 0 and 1 at local z 2 and 6;
        // TransformPoint then applies the chunk's own position, rotation and scale.
        Vector3 position = transform.TransformPoint((CELL_SIZE * col) + CENTER_OFFSET + HALF_CELL_SIZE, 0f, (CELL_SIZE * row) + HALF_CELL_SIZE);
        DungeonElementFactory.Create(charInDungeon, position, transform, theme);
      }
    }
  }
}
