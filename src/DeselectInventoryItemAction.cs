/// <summary>
/// Removes the item given to Initialize from the current equipment, doing nothing after Reset or
/// when the equipment refuses the removal.
/// </summary>
public class DeselectInventoryItemAction : ActionBase {
  private Item item;

  public void Initialize(Item item) {
    this.item = item;
  }

  public void Reset() {
    item = null;
  }

  public override void Act() {
    if (item != null) {
      Equipment equipment = GameOptions.Equipment;
      if (equipment.CanRemoveItem(item)) {
        equipment.RemoveItem(item);
      }
    }
  }
}
