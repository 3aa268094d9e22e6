/*
 * Passes one item to both the level indicator and the level description refreshers.
 */
using UnityEngine;

public class ItemLevelsDisplayController : MonoBehaviour {
    public MiniLevelIndicatorRefresher MiniLevelIndicatorRefresher;
    public MiniLevelDescriptionRefresher MiniLevelDescriptionRefresher;

    public void Initialize(Item item) {
        MiniLevelIndicatorRefresher.Initialize(item);
        MiniLevelDescriptionRefresher.Initialize(item);
    }
}
