/*
 * Places one row prefab as an NGUI child of the parent at a fixed local position. Height, 128,
 * equals ROW_HEIGHT in AbstractCategoryFactory.
 */
using UnityEngine;

public class BuyCoinsRowFactory {
    public readonly float Height = 128;

    private GameObject prefab;
    private Vector3 position;
    private Transform parent;

    public BuyCoinsRowFactory(GameObject prefab, Vector3 position, Transform parent) {
        this.prefab = prefab;
        this.position = position;
        this.parent = parent;
    }

    public void Create() {
        GameObject row = NGUITools.AddChild(parent.gameObject, prefab);
        row.transform.localPosition = position;
    }
}
