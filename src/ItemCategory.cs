/// <summary>
/// The store lists the categories in this order.
/// </summary>
public enum ItemCategory {
    Gear,
    Weapons
}
