using System;

public static class StringExtensions {
    /// <summary>
    /// Splits on \r\n and \n and drops empty lines.
    /// </summary>
    public static string[] SplitOnNewline(this string text) {
        return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
    }
}
