/*
 * Builds one inventory category from an ItemCollection, with one row per item. Each row is
 * initialized with its item and a callback that opens the details view for that item. The shared
 * base class lays out the rows, and this class supplies the count and the per-row setup.
 */
using UnityEngine;

public class InventoryCategoryFactory : AbstractCategoryFactory {
    private ItemCollection collection;
    private TransitionToDetailsAction transitionToDetailsAction;

    /// <summary>
    /// Fills the base-class fields (rowPrefab, startingPosition, parent) and uses the collection's
    /// name as the category name.
    /// </summary>
    public InventoryCategoryFactory(GameObject inventoryRowPrefab,
                                    ItemCollection collection,
                                    Vector3 startingPosition,
                                    Transform parent,
                                    TransitionToDetailsAction transitionToDetailsAction) {
        rowPrefab = inventoryRowPrefab;
        this.collection = collection;
        this.startingPosition = startingPosition;
        this.parent = parent;
        this.transitionToDetailsAction = transitionToDetailsAction;
        Name = collection.Name;
    }

    protected override int RowCount() {
        return collection.Items.Length;
    }

    /// <summary>
    /// num indexes collection.Items, so it runs from 0 to Items.Length - 1.
    /// </summary>
    protected override GameObject SpawnRow(int num, Vector3 position) {
        GameObject inventoryRow = base.SpawnRow(num, position);
        var item = collection.Items[num];
        // Every row shares one TransitionToDetailsAction. The callback captures its own row's item
        // and re-initializes the action with that item just before acting, so the last row tapped
        // decides what is shown.
        System.Action detailsCallback = () => {
            transitionToDetailsAction.Initialize(item);
            transitionToDetailsAction.Act();
        };
        // The row prefab must carry an InventoryRowAbstractInitializer.
        inventoryRow.GetComponent<InventoryRowAbstractInitializer>().Initialize(item, detailsCallback);
        return inventoryRow;
    }
}
