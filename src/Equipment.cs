using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The items the dude takes into a run. Every change raises EquipmentChangeEvent.
/// </summary>
public class Equipment {
    private const int SLOT_COUNT = 3;

    public List<Item> Items = new List<Item>();

    public bool HasItemIndex(int index) {
        return index < Items.Count;
    }

    public bool ContainsItem(Item item) {
        return Items.Contains(item);
    }

    public bool SlotsAreFull {
        get { return Items.Count >= SLOT_COUNT; }
    }

    public bool CanRemoveItem(Item item) {
        return ContainsItem(item);
    }

    public void AddItem(Item item) {
        Items.Add(item);
        Events.instance.Raise(new EquipmentChangeEvent());
    }

    public void RemoveItem(Item item) {
        Items.Remove(item);
        Events.instance.Raise(new EquipmentChangeEvent());
    }

    /// <summary>
    /// A copy, so the caller may remove items while it goes through them.
    /// </summary>
    public List<Item> UnownedItems {
        get { return Items.Where(item => item.IsUnpurchased).ToList(); }
    }

    public float CumulativeModifier(ModifierType type) {
        return ManifestationsOf(type).Sum(manifestation => manifestation.ModifierValue);
    }

    public bool HasModifier(ModifierType type) {
        return ManifestationsOf(type).Any();
    }

    /// <summary>
    /// The selected active item is the first equipped item whose manifestation is activated.
    /// </summary>
    public bool SelectedActiveItemHasModifierType(ModifierType type) {
        Item selected = Items.FirstOrDefault(item => item.CurrentManifestation.ActivationType == ActivationType.Active);
        return selected != null && selected.CurrentManifestation.ModifierType == type;
    }

    private IEnumerable<ItemManifestation> ManifestationsOf(ModifierType type) {
        return Items.Select(item => item.CurrentManifestation).Where(manifestation => manifestation.ModifierType == type);
    }
}
