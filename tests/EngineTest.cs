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
    /// The example's run chosen and its scene of that name loaded and started, as the game does.
    /// </summary>
    protected static void Load(string scene) {
        Scenes.Register();
        Scenes.ChooseRun();
        Application.LoadLevel(scene);
        Host.Frame();
    }

    /// <summary>
    /// A new scene object (under parent, if given) holding a new T.
    /// </summary>
    protected static T Add<T>(string tag = "Untagged", Component parent = null) where T : Component {
        GameObject gameObject = new GameObject(typeof(T).Name) { tag = tag };
        if (parent != null) {
            gameObject.transform.parent = parent.transform;
        }
        return gameObject.AddComponent<T>();
    }

    internal static CallbackAction Act(Action callback) {
        var action = Add<CallbackAction>();
        action.Initialize(callback);
        return action;
    }

    protected static GameObject Inactive(Component component) {
        component.gameObject.SetActive(false);
        return component.gameObject;
    }

    protected static Character NewCharacter() {
        var character = Add<Character>();
        character.RunSpritePrefix = "dude_run_";
        character.DieSpritePrefix = "dude_die_";
        character.WinSpritePrefix = "dude_win_";
        character.SlowSpritePrefix = "dude_slow_";
        return character;
    }

    protected static Item NewItem(ItemType type, ModifierType modifier, float value, ActivationType activation = ActivationType.Passive) {
        return new Item {
            Name = type.ToString(), Type = type, UnlockedByDefault = true,
            Manifestations = new List<ItemManifestation> {
                new ItemManifestation { ModifierType = modifier, ModifierValue = value, ActivationType = activation }
            }
        };
    }
}
