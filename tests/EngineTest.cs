using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with fresh game options and statistics.
/// </summary>
public abstract class EngineTest : IDisposable {
    protected EngineTest() {
        Host.Reset();
        GameStatistics.Reset();
        GameOptions.Equipment = new Equipment();
        Level level = new Level { Name = "1-1", StarScores = new[] { 10, 50, 100 } };
        GameOptions.GameRules = new GameRules {
            CurrentLevel = level,
            CurrentDungeon = new Dungeon { Levels = new[] { level }, Theme = new DungeonTheme() }
        };
    }

    public void Dispose() {
        Host.Reset();
    }

    /// <summary>
    /// A new scene object (under parent, if given) holding a new T.
    /// </summary>
    protected static T Add<T>(string tag = "Untagged", Component parent = null) where T : Component {
        GameObject gameObject = new GameObject(typeof(T).Name) { tag = tag };
        if (parent != null) gameObject.transform.parent = parent.transform;
        return gameObject.AddComponent<T>();
    }

    protected static Item NewItem(ItemType type, ModifierType modifier, float value,
                                  ActivationType activation = ActivationType.Passive, GameObject prefab = null) {
        return new Item {
            Name = type.ToString(), Type = type, UnlockedByDefault = true,
            Manifestations = new List<ItemManifestation> {
                new ItemManifestation { ModifierType = modifier, ModifierValue = value, ActivationType = activation, Prefab = prefab }
            }
        };
    }
}
