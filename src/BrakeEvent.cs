/// <summary>
/// Another GameEvent with no data, told apart from others only by its type.
/// </summary>
public class BrakeEvent : GameEvent {}
