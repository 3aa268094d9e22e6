/// <summary>
/// Static flags that carry the chosen first home screen across a scene load.
/// </summary>
public static class HomeOptions {
    public static bool ShouldInitializeWithDungeonSelectScreen = false;
    public static bool ShouldInitializeWithLevelSelectScreen = false;
    public static bool ShouldInitializeWithOptionsScreen = false;
}
