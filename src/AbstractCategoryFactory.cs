using UnityEngine;

/// <summary>
/// Builds one category block under parent: a header at startingPosition, then RowCount() rows one
/// under another.
/// </summary>
public abstract class AbstractCategoryFactory {
    private const float HEADER_HEIGHT = 64;
    private const float ROW_HEIGHT = 128;

    protected GameObject rowPrefab;
    protected Vector3 startingPosition;
    protected Transform parent;
    protected string Name;

    protected abstract int RowCount();

    protected virtual GameObject SpawnRow(int num, Vector3 position) {
        return Spawn(rowPrefab, position);
    }

    protected GameObject Spawn(GameObject prefab, Vector3 position) {
        GameObject spawned = NGUITools.AddChild(parent.gameObject, prefab);
        spawned.transform.localPosition = position;
        return spawned;
    }

    /// <summary>
    /// With 2 rows the block is 64 + 2 * 128 = 320 high and row 1 sits 192 below the header.
    /// </summary>
    public ItemCategoryFactoryResults Create() {
        GameObject header = Spawn(PrefabRepository.Instance.CategoryHeaderPrefab, startingPosition);
        header.GetComponent<ItemCategoryHeaderInitializer>().Initialize(Name);
        int rowCount = RowCount();
        for (int i = 0; i < rowCount; i++) {
            SpawnRow(i, startingPosition - Vector3.up * (HEADER_HEIGHT + i * ROW_HEIGHT));
        }
        return new ItemCategoryFactoryResults(HEADER_HEIGHT + rowCount * ROW_HEIGHT);
    }
}
