/// <summary>
/// A static slot for one screenshot path, shared across scenes; it starts null.
/// </summary>
public static class DeathScreenshotRepository {
    public static string LastScreenshotPath;
}
