/// <summary>
/// Raised by Equipment whenever an item is added or removed.
/// </summary>
public class EquipmentChangeEvent : GameEvent {}
