/*
 * Base for components set up from a single item.
 */
using UnityEngine;

public abstract class ItemInitializer : MonoBehaviour {
    public abstract void Initialize(Item item);
}
