using UnityEngine;

public class GameSuccessStarsInitializer : MonoBehaviour {
    public GameObject[] Stars;

    /// <summary>
    /// Star i shows when the score reaches the current level's StarScores[i].
    /// </summary>
    public void Initialize() {
        int[] starScores = GameOptions.GameRules.CurrentLevel.StarScores;
        for (int i = 0; i < Stars.Length; i++) {
            Stars[i].SetActive(ScoreRepository.Score >= starScores[i]);
        }
    }
}
