/// <summary>
/// The current run's results.
/// </summary>
public static class GameStatistics {
    public static int CoinsCollected;
    public static int EnemiesKilledCount;
    public static bool DidComplete;
    public static bool FirstCompletion;

    /// <summary>
    /// GameInitializer.Start calls this first, so counts and flags from a previous run never carry
    /// into the next.
    /// </summary>
    public static void Reset() {
        CoinsCollected = 0;
        EnemiesKilledCount = 0;
        DidComplete = false;
        FirstCompletion = false;
    }
}
