/*
 * Holds the full item catalog, found once by the ItemRepository tag and then cached.
 */
using UnityEngine;

public class ItemRepository : MonoBehaviour {
    private static ItemRepository instance;

    public Item[] Items;

    public static ItemRepository Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("ItemRepository").GetComponent<ItemRepository>();
            }
            return instance;
        }
    }

    public ItemCollection[] GroupedInventoryItems {
        get {
            // Regrouped through ItemCollectionGrouper on every read, with no caching.
            return ItemCollectionGrouper.Group(Items);
        }
    }
}
