/// <summary>
/// Four modifier kinds, numbered 0 to 3 in declaration order.
/// </summary>
public enum ModifierType {
    CoinVacuumRadius,
    HitAbsorbing,
    Fireproof,
    FireWeapon
}
