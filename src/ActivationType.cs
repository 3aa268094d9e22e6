/// <summary>
/// Tells passive items from active ones; Equipment picks the first Active manifestation.
/// </summary>
public enum ActivationType {
    Passive,
    Active
}
