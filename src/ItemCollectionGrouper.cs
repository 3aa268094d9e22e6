/*
 * Splits an item array into one named collection per ItemCategory value, skipping categories with
 * no items. Each collection is named after the enum value's ToString text.
 */
using System;
using System.Linq;
using System.Collections.Generic;

public static class ItemCollectionGrouper {
    public static ItemCollection[] Group(Item[] items) {
        List<ItemCollection> itemCollections = new List<ItemCollection>();
        // Order follows Enum.GetValues, which sorts by underlying value. An item whose Category
        // matches no defined value is left out.
        foreach (ItemCategory itemCategory in ItemCategories) {
            Item[] filteredItems = FilterByCategory(items, itemCategory);
            // Empty categories are dropped, so an empty input gives an empty array.
            if (filteredItems.Length > 0) {
                var itemCollection = new ItemCollection(itemCategory.ToString(), filteredItems);
                itemCollections.Add(itemCollection);
            }
        }
        return itemCollections.ToArray();
    }

    private static ItemCategory[] ItemCategories {
        get {
            return (ItemCategory[])Enum.GetValues(typeof(ItemCategory));
        }
    }

    private static Item[] FilterByCategory(Item[] items, ItemCategory itemCategory) {
        return items.Where(item => item.Category == itemCategory).ToArray();
    }
}
