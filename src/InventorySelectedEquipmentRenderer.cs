/*
 * Draws the equipped items into a fixed array of slot renderers and redraws whenever an equipment
 * change event arrives.
 */
using UnityEngine;

public class InventorySelectedEquipmentRenderer : MonoBehaviour {
    public InventorySlotRenderer[] InventorySlotRenderers;

    void Start() {
        // Subscribed from Start until the object is destroyed, so redraws happen even while the
        // object is disabled.
        Events.instance.AddListener<EquipmentChangeEvent>(OnEquipmentChange);
    }

    void OnDestroy() {
        Events.instance.RemoveListener<EquipmentChangeEvent>(OnEquipmentChange);
    }

    public void Initialize() {
        Render();
    }

    public void Render() {
        Equipment equipment = GameOptions.Equipment;
        // Slot i shows Items[i] when the equipment has that index and is cleared otherwise, so
        // slots past the last item are emptied.
        for (int i = 0; i < InventorySlotRenderers.Length; i++) {
            InventorySlotRenderer inventorySlotRenderer = InventorySlotRenderers[i];
            if (equipment.HasItemIndex(i)) {
                Item item = equipment.Items[i];
                inventorySlotRenderer.ShowItem(item);
            }
            else {
                inventorySlotRenderer.Clear();
            }
        }
    }

    void OnEquipmentChange(EquipmentChangeEvent equipmentChangeEvent) {
        Render();
    }

}
