/// <summary>
/// One member per item; it is the item's sku.
/// </summary>
public enum ItemType {
    CoinVacuum,
    Shield,
    FireproofBoots,
    FireWand
}
