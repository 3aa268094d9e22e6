/*
 * Carries the height used by a built category, for stacking layout.
 */
using System;

[Serializable]
public class ItemCategoryFactoryResults {
    public float Height;

    public ItemCategoryFactoryResults(float height) {
        Height = height;
    }
}
