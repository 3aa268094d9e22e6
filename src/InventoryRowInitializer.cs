/*
 * Fills one inventory row for an item. It hands the item to the toggle actions, the level
 * indicator and the equip-button refresher, wires the details callback, and sets the name and
 * icon.
 */
using System;

public class InventoryRowInitializer : InventoryRowAbstractInitializer {
    public UILabel NameLabel;
    public UISprite IconSprite;
    public InventoryItemButtonRefresher InventoryItemButtonRefresher;
    public CallbackAction DetailsCallbackAction;
    public ToggleInventoryItemAction[] ToggleInventoryItemActions;
    public MiniLevelIndicatorRefresher MiniLevelIndicatorRefresher;

    public override void Initialize(Item item, Action detailsSelectedAction) {
        // Every toggle action gets the same item.
        foreach (ToggleInventoryItemAction toggleInventoryItemAction in ToggleInventoryItemActions) {
            toggleInventoryItemAction.Initialize(item);
        }
        MiniLevelIndicatorRefresher.Initialize(item);
        InventoryItemButtonRefresher.Initialize(item);
        DetailsCallbackAction.Initialize(detailsSelectedAction);
        NameLabel.text = item.Name;
        // The icon comes from the item's current manifestation, so it reflects the item's present
        // form.
        IconSprite.spriteName = item.CurrentManifestation.IconSpriteName;
    }
}
