/*
 * Pools dungeon elements by map character. Create pops a live pooled object or instantiates the
 * prefab PrefabRepository holds for that character, then parents, places and activates it.
 * GameObjectRepooler.Remove returns objects through Repool under the character stamped on them at
 * creation. The static pool outlives scene loads, so it can hold destroyed objects.
 */
using System.Collections.Generic;
using UnityEngine;

public static class DungeonElementFactory {
    private static Dictionary<char, Stack<GameObject>> pool = new Dictionary<char, Stack<GameObject>>();

    /// <summary>
    /// Reuses a pooled element of that character, else instantiates its prefab. The theme is unused.
    /// </summary>
    public static GameObject Create(char character, Vector3 position, Transform parent, DungeonTheme theme) {
        GameObject element = Pooled(character);
        if (element == null) {
            GameObject prefab = PrefabRepository.Instance.ElementPrefab(character);
            // A character with no prefab makes Create return null to its caller.
            if (prefab == null) {
                return null;
            }
            element = Object.Instantiate(prefab, position, Quaternion.identity) as GameObject;
            GameObjectRepooler repooler = element.GetComponent<GameObjectRepooler>();
            if (repooler != null) {
                // Only fresh instances need the character stamped; pooled ones keep theirs.
                repooler.Character = character;
            }
        }
        element.transform.parent = parent;
        // The position is set again because a pooled object still holds its old spot.
        element.transform.position = position;
        element.SetActive(true);
        return element;
    }

    public static void Repool(char character, GameObject element) {
        if (!pool.ContainsKey(character)) {
            pool[character] = new Stack<GameObject>();
        }
        pool[character].Push(element);
    }

    private static GameObject Pooled(char character) {
        Stack<GameObject> elements;
        if (pool.TryGetValue(character, out elements)) {
            // Destroyed entries are discarded as they are popped, so one call may drain several
            // before finding a live one.
            while (elements.Count > 0) {
                GameObject element = elements.Pop();
                // Destroyed by a scene load: compares equal to null.
                if (element != null) {
                    return element;
                }
            }
        }
        return null;
    }
}
