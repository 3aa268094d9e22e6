/*
 * Copies an item's description text into the assigned label.
 */
using UnityEngine;

public class MiniLevelDescriptionRefresher : MonoBehaviour {
    public UILabel UILabel;

    public void Initialize(Item item) {
        UILabel.text = item.Description;
    }
}
