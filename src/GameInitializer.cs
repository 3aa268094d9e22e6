/*
 * Sets up a run when the Game scene starts. It clears the statistics, initializes the UI, the
 * animator and collision handling, spawns the prefab of each equipped item that has one, and lays
 * out the level's chunks. Apart from inspector links, all of its input comes from the static
 * GameOptions filled in before the scene loads.
 */
using UnityEngine;

/// <summary>
/// The Game scene's start.
/// </summary>
public class GameInitializer : MonoBehaviour {
    public GameUiTransitioner GameUiTransitioner;
    public DudeAnimator DudeAnimator;
    public Character Character;
    public DudeEnemyCollisionController DudeEnemyCollisionController;
    public Transform Dude;
    public Transform ChunkParent;

    void Start() {
        GameStatistics.Reset();
        GameUiTransitioner.Initialize();
        DudeAnimator.Initialize(Character);
        DudeEnemyCollisionController.Initialize();
        foreach (Item item in GameOptions.Equipment.Items) {
            if (item.CurrentManifestation.HasPrefab) {
                SpawnManifestation(item);
            }
        }
        // Chunks start at ChunkParent's own position and are laid out under it.
        ChunkFactory.Create(GameOptions.GameRules.CurrentLevel.ChunkDefinition, GameOptions.GameRules.CurrentDungeon.Theme, ChunkParent.position, ChunkParent);
    }

    /// <summary>
    /// The item's prefab rides on the dude and its ItemInitializers get the item.
    /// </summary>
    private void SpawnManifestation(Item item) {
        // Spawning at the dude's position and then parenting leaves the item at zero local offset,
        // so it follows the dude.
        GameObject manifestation = Instantiate(item.CurrentManifestation.Prefab, Dude.position, Quaternion.identity) as GameObject;
        manifestation.transform.parent = Dude;
        // GetComponentsInChildren also covers ItemInitializers on the prefab root and nested
        // children.
        foreach (ItemInitializer initializer in manifestation.GetComponentsInChildren<ItemInitializer>()) {
            initializer.Initialize(item);
        }
    }
}
