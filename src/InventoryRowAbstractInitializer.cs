using System;
using UnityEngine;

/// <summary>
/// Base for inventory rows, set up from an item and a details callback.
/// </summary>
public abstract class InventoryRowAbstractInitializer : MonoBehaviour {
    public abstract void Initialize(Item item, Action detailsSelectedAction);
}
