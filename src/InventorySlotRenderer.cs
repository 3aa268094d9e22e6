/*
 * Shows or clears one equipment slot. It keeps the slot's button, icon and deselect action in step
 * with the item it holds.
 */
using UnityEngine;

public class InventorySlotRenderer : MonoBehaviour {
    public DeselectInventoryItemAction DeselectInventoryItemAction;
    public ButtonTrigger ButtonTrigger;
    public UISprite IconSprite;

    public void ShowItem(Item item) {
        ButtonTrigger.Enable();
        IconSprite.spriteName = item.CurrentManifestation.IconSpriteName;
        DeselectInventoryItemAction.Initialize(item);
    }

    /// <summary>
    /// Clearing resets the deselect action and disables the button, so an empty slot cannot
    /// deselect anything.
    /// </summary>
    public void Clear() {
        DeselectInventoryItemAction.Reset();
        ButtonTrigger.Disable();
        IconSprite.spriteName = null;
    }
}
