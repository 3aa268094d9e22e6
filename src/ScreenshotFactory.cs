using System.IO;
using UnityEngine;

public static class ScreenshotFactory {
    private const string FILE_NAME = "screenshot.png";

    /// <summary>
    /// The engine saves the capture under persistentDataPath.
    /// </summary>
    public static string Create() {
        Application.CaptureScreenshot(FILE_NAME);
        return Path.Combine(Application.persistentDataPath, FILE_NAME);
    }
}
