using UnityEngine;

public class EnemyCollisionController : MonoBehaviour {
    /// <summary>
    /// The enemy dies and is counted.
    /// </summary>
    public void Hit() {
        GameStatistics.EnemiesKilledCount++;
        Destroy(gameObject);
    }
}
