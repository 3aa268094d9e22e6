/// <summary>
/// Event carrying whether an absorbed hit destroyed the shields.
/// </summary>
public class HitAbsorbedEvent : GameEvent {
    public bool AreShieldsDestroyed;
    public HitAbsorbedEvent(bool areShieldsDestroyed) {
        AreShieldsDestroyed = areShieldsDestroyed;
    }
}
