/// <summary>
/// Base of every event raised through Events.
/// </summary>
public class GameEvent {}
