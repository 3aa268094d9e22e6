/*
 * Sets a category header label's text to the given name.
 */
using UnityEngine;

public class ItemCategoryHeaderInitializer : MonoBehaviour {
    public UILabel UILabel;
    
    public void Initialize(string name) {
        UILabel.text = name;
    }
}
