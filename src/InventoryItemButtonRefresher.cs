/*
 * Keeps an inventory row's equip button in one of three visual states: already equipped, cannot
 * equip, or may equip. It recomputes the state on Initialize and on every equipment change event
 * heard while the object is enabled.
 */
using UnityEngine;

public class InventoryItemButtonRefresher : MonoBehaviour {
    public GameObject MayEquipState;
    public GameObject AlreadyEquippedState;
    public GameObject CannotEquipState;

    private Item item;

    public void Initialize(Item item) {
        this.item = item;
        Refresh();
    }

    /// <summary>
    /// The listener is tied to the enabled state, so a disabled row ignores equipment changes.
    /// </summary>
    void OnEnable() {
        Events.instance.AddListener<EquipmentChangeEvent>(OnEquipmentChange);
    }

    void OnDisable() {
        Events.instance.RemoveListener<EquipmentChangeEvent>(OnEquipmentChange);
    }

    void OnEquipmentChange(EquipmentChangeEvent equipmentChangeEvent) {
        Refresh();
    }

    private void Refresh() {
        GameObject target;
        // Priority: an equipped item shows as equipped even when every slot is full. A full set of
        // slots blocks only items that are not yet equipped.
        if (ItemIsEquipped) {
            target = AlreadyEquippedState;
        }
        else if (AllSlotsAreFull) {
            target = CannotEquipState;
        }
        else {
            target = MayEquipState;
        }
        // The states are swapped only when the target is not already active. Then every state is
        // hidden and just the target is turned on.
        if (!target.activeSelf) {
            HideAll();
            target.SetActive(true);
        }
    }

    private bool ItemIsEquipped {
        get {
            return GameOptions.Equipment.ContainsItem(item);
        }
    }
    
    private bool AllSlotsAreFull {
        get {
            return GameOptions.Equipment.SlotsAreFull;
        }
    }

    private void HideAll() {
        AlreadyEquippedState.SetActive(false);
        CannotEquipState.SetActive(false);
        MayEquipState.SetActive(false);
    }
}
