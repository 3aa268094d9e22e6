/*
 * HasBeenCompleted is true when PlayerSettings has every level completed, and also when Levels is
 * empty.
 */
using System;
using System.Linq;

[Serializable]
public class Dungeon {
    public DungeonTheme Theme;
    public Level[] Levels;

    public bool HasBeenCompleted {
        get {
            return Levels.All(level => PlayerSettings.Instance.HasCompletedLevel(level.Name));
        }
    }
}
