/// <summary>
/// A GameEvent with no data; Events dispatches its listeners by this exact type.
/// </summary>
public class AscensionEvent : GameEvent {}
