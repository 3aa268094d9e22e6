using OnePF;
using UnityEngine;

public class StoreEventController : MonoBehaviour {
    public void Initialize() {
        OpenIABEventManager.queryInventorySucceededEvent += OnQueryInventorySucceeded;
    }

    /// <summary>
    /// Unsubscribes so a reloaded scene does not listen twice.
    /// </summary>
    void OnDestroy() {
        OpenIABEventManager.queryInventorySucceededEvent -= OnQueryInventorySucceeded;
    }

    private void OnQueryInventorySucceeded(Inventory inventory) {
        IapInventory.Instance.UpdateInventory(inventory);
    }
}
