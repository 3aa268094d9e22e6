/*
 * A named group of items, used as one inventory category.
 */
using System;

[Serializable]
public class ItemCollection {
    public string Name;
    public Item[] Items;

    public ItemCollection(string name, Item[] items) {
        Name = name;
        Items = items;
    }
}
