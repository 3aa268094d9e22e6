/*
 * The chosen dungeon and level, read by GameInitializer, GameEnder and star scoring.
 */
using System;

[Serializable]
public class GameRules {
    public Dungeon CurrentDungeon;
    public Level CurrentLevel;
}
