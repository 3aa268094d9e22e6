/// <summary>
/// A GameEvent subclass with no data; its type alone identifies the event.
/// </summary>
public class CoinsChangeEvent : GameEvent {}
