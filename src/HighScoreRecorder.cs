/*
 * Stores the current score as the high score for the current level when it beats the saved value.
 */
using UnityEngine;

public class HighScoreRecorder {
    public static void Record() {
        string currentLevelName = GameOptions.GameRules.CurrentLevel.Name;
        // The comparison is strictly greater-than. With a saved 500, a score of 500 writes nothing
        // and a score of 501 is saved.
        if (ScoreRepository.Score > PlayerSettings.Instance.GetHighScore(currentLevelName)) {
            PlayerSettings.Instance.SetHighScore(currentLevelName, ScoreRepository.Score);
        }
    }
}
