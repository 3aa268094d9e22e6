/*
 * Fills in the inherited factory fields with the bundle row prefab, start position, parent and the
 * name Purchases. It overrides the row count and the row spawning so that bundles take the first
 * rows, by index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row per coin bundle with its store price, then the ad-removal row while ads are on.
/// </summary>
public class PurchasableCategoryFactory : AbstractCategoryFactory {
    private GameObject adRemovalRowPrefab;
    private List<CoinBundle> coinBundles;

    public PurchasableCategoryFactory(GameObject buyCoinsRowPrefab,
                                      GameObject adRemovalRowPrefab,
                                      List<CoinBundle> coinBundles,
                                      Vector3 startingPosition,
                                      Transform parent) {
        rowPrefab = buyCoinsRowPrefab;
        this.adRemovalRowPrefab = adRemovalRowPrefab;
        this.coinBundles = coinBundles;
        this.startingPosition = startingPosition;
        this.parent = parent;
        Name = "Purchases";
    }

    protected override int RowCount() {
        // With two bundles there are 2 rows while ads are disabled and 3 otherwise; the third row,
        // at index 2, is the ad-removal row.
        return PlayerSettings.Instance.IsAdsDisabled ? coinBundles.Count : coinBundles.Count + 1;
    }

    protected override GameObject SpawnRow(int num, Vector3 position) {
        // Index coinBundles.Count is one past the last bundle, and RowCount only reaches it while
        // ads are on.
        if (num == coinBundles.Count) {
            return Spawn(adRemovalRowPrefab, position);
        }
        GameObject row = base.SpawnRow(num, position);
        CoinBundle coinBundle = coinBundles[num];
        row.GetComponent<CoinBundleRowInitializer>().Initialize(coinBundle, IapInventory.Instance.GetPrice(coinBundle.Sku));
        return row;
    }
}
