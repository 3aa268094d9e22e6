public class ToggleInventoryItemAction : ActionBase {
    private Item item;

    public void Initialize(Item item) {
        this.item = item;
    }

    /// <summary>
    /// Unequips an equipped item; equips an unequipped one while a slot is free.
    /// </summary>
    public override void Act() {
        Equipment equipment = GameOptions.Equipment;
        if (equipment.ContainsItem(item)) {
            if (equipment.CanRemoveItem(item)) {
                equipment.RemoveItem(item);
            }
        } else if (!equipment.SlotsAreFull) {
            equipment.AddItem(item);
        }
    }
}
