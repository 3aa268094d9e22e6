using UnityEngine;

public class GameEnder : MonoBehaviour {
    /// <summary>
    /// Records the high score; a completed run also completes the level, first checking whether it
    /// had been completed before.
    /// </summary>
    public void EndGame() {
        HighScoreRecorder.Record();
        if (GameStatistics.DidComplete) {
            string levelName = GameOptions.GameRules.CurrentLevel.Name;
            GameStatistics.FirstCompletion = !PlayerSettings.Instance.HasCompletedLevel(levelName);
            PlayerSettings.Instance.CompleteLevel(levelName);
        }
    }
}
