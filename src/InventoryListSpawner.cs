/*
 * Lays out the inventory list as a vertical stack of rows under ItemsContainer. It clears the old
 * children, then spawns categories in order. rollingHeight holds the height used so far, and each
 * new piece is placed at StartingOffset minus that height. When SpawnBuyCoins is set, the stack is
 * a buy-coins row, then either the item categories or a "no items" label, then a purchasable
 * category. Otherwise it is just the item categories.
 */
using System.Collections.Generic;
using UnityEngine;

public class InventoryListSpawner : MonoBehaviour {
    private const float NO_ITEMS_FOR_SALE_HEIGHT = 128;

    public GameObject InventorySelectionItemPrefab;
    public float StartingOffset;
    public Transform ItemsContainer;
    public TransitionToDetailsAction TransitionToDetailsAction;
    public GameObject BuyCoinsRowPrefab;
    public GameObject AdRemovalRowPrefab;
    public GameObject NoItemsForSaleLabelPrefab;
    public bool SpawnBuyCoins;

    private float rollingHeight;
    private ItemCollection[] itemCollections;

    /// <summary>
    /// Two fixed bundles, shared by every spawner, are passed to the purchasable category.
    /// </summary>
    private static List<CoinBundle> CoinBundles = new List<CoinBundle> {
        new CoinBundle(2500), new CoinBundle(10000)
    };


    /// <summary>
    /// Clear must run first: it resets rollingHeight to 0, so positions start again from
    /// StartingOffset.
    /// </summary>
    public void Initialize(ItemCollection[] itemCollections) {
        this.itemCollections = itemCollections;
        Clear();
        if (SpawnBuyCoins) {
            SpawnBuyCoinsRow();

            if (HasItems) {
                SpawnCategories();
            }
            else {
                ShowNoItemsForSaleLabel();
            }

            SpawnPurchasableCategory();
        }
        else {
            SpawnCategories();
        }
    }

    private void Clear() {
        // Children are destroyed one by one; the layout relies only on rollingHeight, not on
        // counting children.
        rollingHeight = 0;
        foreach (Transform child in ItemsContainer) {
            Destroy(child.gameObject);
        }
    }

    private bool HasItems {
        get {
            // An empty collection array counts as no items and leads to the label.
            return itemCollections.Length > 0;
        }
    }

    private void SpawnBuyCoinsRow() {
        // This row is placed at the local origin rather than at NextPosition, but its height still
        // pushes later pieces down.
        var buyCoinsRowFactory = new BuyCoinsRowFactory(BuyCoinsRowPrefab, Vector3.zero, ItemsContainer);
        buyCoinsRowFactory.Create();
        rollingHeight += buyCoinsRowFactory.Height;
    }

    private void SpawnCategories() {
        foreach (ItemCollection collection in itemCollections) {
            var categoryFactoryResults = BuildCategory(collection);
            rollingHeight += categoryFactoryResults.Height;
        }
    }

    private void ShowNoItemsForSaleLabel() {
        var label = NGUITools.AddChild(ItemsContainer.gameObject, NoItemsForSaleLabelPrefab);
        label.transform.localPosition = NextPosition;
        // Example: StartingOffset 100 and a buy-coins row of height 80 put the label at y = 20.
        // Adding 128 puts the purchasable category at y = -108.
        rollingHeight += NO_ITEMS_FOR_SALE_HEIGHT;
    }

    private ItemCategoryFactoryResults BuildCategory(ItemCollection collection) {
        return new InventoryCategoryFactory(InventorySelectionItemPrefab,
                                            collection,
                                            NextPosition,
                                            ItemsContainer,
                                            TransitionToDetailsAction).Create();
    }

    private void SpawnPurchasableCategory() {
        var factory = new PurchasableCategoryFactory(BuyCoinsRowPrefab,
                                                     AdRemovalRowPrefab,
                                                     CoinBundles,
                                                     NextPosition,
                                                     ItemsContainer);
        var categoryFactoryResults = factory.Create();
        rollingHeight += categoryFactoryResults.Height;
    }

    /// <summary>
    /// y shrinks as rollingHeight grows, so each piece goes below the previous one.
    /// </summary>
    private Vector3 NextPosition {
        get {
            return new Vector3(0, StartingOffset - rollingHeight, 0);
        }
    }
}
