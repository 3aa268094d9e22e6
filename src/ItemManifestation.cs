/*
 * One form of an item: its icon, activation type, optional prefab, and a gear modifier type with
 * its value.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemManifestation {
    public string IconSpriteName;
    public ActivationType ActivationType;
    public GameObject Prefab;

    [Header("Gear Attributes")]
    public ModifierType ModifierType;
    public float ModifierValue;

    /// <summary>
    /// A manifestation without a prefab reports false here, so callers can check before spawning.
    /// </summary>
    public bool HasPrefab {
        get {
            return Prefab != null;
        }
    }
}
