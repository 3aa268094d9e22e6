public static class ScoreRepository {
    /// <summary>
    /// The run's score: coins collected plus enemies killed.
    /// </summary>
    public static int Score {
        get { return GameStatistics.CoinsCollected + GameStatistics.EnemiesKilledCount; }
    }
}
