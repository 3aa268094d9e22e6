using UnityEngine;

public class MiniLevelIndicatorRefresher : MonoBehaviour {
    public UILabel UILabel;

    /// <summary>
    /// Levels count from 1: an item at level 0 of 3 manifestations shows "1/3".
    /// </summary>
    public void Initialize(Item item) {
        UILabel.text = (item.CurrentLevel + 1) + "/" + (item.MaxLevel + 1);
    }
}
