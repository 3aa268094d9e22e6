/*
 * Describes a purchasable, upgradable item whose per-level forms sit in Manifestations, indexed by
 * a level that PlayerSettings stores under the item's Name. Purchase state is read from
 * PlayerSettings by Sku, which is the Type name, and it feeds the computed Price together with the
 * level. Upgrade writes the next level back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Item : IEquatable<Item> {
    const int PRICE_TO_USEFULNESS_RATIO = 10;

    public string Name;
    public ItemType Type;
    public ItemCategory Category;
    [Multiline] public string Description;
    [Multiline] public string FlavorText;
    [Range(10, 200)] public int PerceivedUsefulness;
    public bool CanBeSoldInStore = true;
    public bool UnlockedByDefault;
    public List<ItemManifestation> Manifestations;

    public string Sku { get {return Type.ToString();}}

    public int Price {
        get {
            // Example: usefulness 50 gives a base of 500. Unpurchased, the price is 500; purchased
            // at level 0 it is 1000, and at level 1 it is 1500.
            int basePrice = PerceivedUsefulness * PRICE_TO_USEFULNESS_RATIO;
            if (IsUnpurchased) return basePrice;
            else return basePrice * (CurrentLevel+2);
        }
    }

    public bool Equals(Item item) {
        // Equality compares only Type hash codes, so two items of the same Type count as equal
        // whatever their other fields hold.
        return item != null && item.GetHashCode() == GetHashCode();
    }

    public override bool Equals(object obj) {
        return Equals(obj as Item);
    }

    public override int GetHashCode() {
        return Type.GetHashCode();
    }

    public ItemManifestation CurrentManifestation {
        get {
            return Manifestations[CurrentLevel];
        }
    }

    public int CurrentLevel {
        get {
            return PlayerSettings.Instance.GetManifestationForItem(Name);
        }
    }

    public bool IsAtMaxLevel {
        get {
            return CurrentLevel == MaxLevel;
        }
    }

    public int MaxLevel {
        get {
            // A single manifestation gives MaxLevel 0, which makes HasUpgradeLevels false.
            return Manifestations.Count -1;
        }
    }

    public bool IsPurchased {
        get {
            return UnlockedByDefault || PlayerSettings.Instance.HasPurchased(Sku);
        }
    }

    public bool IsUnpurchased {
        get {
            return !IsPurchased;
        }
    }

    public bool IsUpgradable {
        get {
            return HasUpgradeLevels && !IsAtMaxLevel;
        }
    }

    public bool HasUpgradeLevels {
        get {
            return MaxLevel > 0;
        }
    }

    public bool IsMaxLevel(int n) {
        return n == MaxLevel;
    }

    public void Upgrade() {
        PlayerSettings.Instance.SetManifestationForItem(Name, CurrentLevel+1);
    }
}
