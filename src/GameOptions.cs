/// <summary>
/// What the next run is played with: the equipped items and the chosen dungeon and level.
/// </summary>
public static class GameOptions {
    public static Equipment Equipment = new Equipment();
    public static GameRules GameRules = new GameRules();
}
