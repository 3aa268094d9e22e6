/*
 * Prepares the inventory window. It drops equipped items that are no longer owned, draws the
 * equipped slots, rebuilds the grouped item list and scrolls to the top. It also shows a store
 * hint only on the first visit.
 */
using UnityEngine;

public class InventoryWindowInitializer : WindowInitializer {
    private const string HINT_NAME = "POST_TUTORIAL_STORE_HINT";

    public InventorySelectedEquipmentRenderer InventorySelectedEquipmentRenderer;
    public InventoryListSpawner InventoryListSpawner;
    public UIScrollView UIScrollView;
    public GameObject Hint;

    public override void Initialize() {
        // Pruning runs before any rendering, so removed items never show up in the slots.
        RemoveUnownedItems();
        InventorySelectedEquipmentRenderer.Initialize();
        InventoryListSpawner.Initialize(ItemRepository.Instance.GroupedInventoryItems);
        ScrollToTop();
        // The hint is marked as viewed at the moment it is shown, so it appears once even if the
        // window closes right away.
        if (PlayerSettings.Instance.HasViewedHint(HINT_NAME)) {
            Hint.SetActive(false);
        } else {
            PlayerSettings.Instance.ViewHint(HINT_NAME);
            Hint.SetActive(true);
        }
    }

    private void RemoveUnownedItems() {
        foreach (Item unownedItem in GameOptions.Equipment.UnownedItems) {
            GameOptions.Equipment.RemoveItem(unownedItem);
        }
    }

    private void ScrollToTop() {
        UIScrollView.ResetPosition();
    }
}
