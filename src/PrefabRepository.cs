/*
 * Holds the prefabs the game spawns and maps dungeon characters to element prefabs. The one
 * instance is found by its tag on first access and then cached.
 */
using UnityEngine;

/// <summary>
/// The prefab of one dungeon character.
/// </summary>
[System.Serializable]
public class DungeonElementPrefab {
    public char Character;
    public GameObject Prefab;
}

public class PrefabRepository : MonoBehaviour {
    private static PrefabRepository instance;
    public GameObject ChunkPrefab;
    public GameObject CoinIndicatorPrefab;
    public GameObject CategoryHeaderPrefab;
    public DungeonElementPrefab[] ElementPrefabs;

    public static PrefabRepository Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("PrefabRepository").GetComponent<PrefabRepository>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Null when the character has no element.
    /// </summary>
    public GameObject ElementPrefab(char character) {
        // A linear scan where the first matching entry wins, so a later entry with a duplicate
        // character is never returned.
        foreach (DungeonElementPrefab elementPrefab in ElementPrefabs) {
            if (elementPrefab.Character == character) {
                return elementPrefab.Prefab;
            }
        }
        return null;
    }
}
