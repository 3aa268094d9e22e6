using System;
using UnityEngine;

[Serializable]
public class Level {
    public string Name;
    public bool IsTutorial;
    public bool HasItemOverrides;
    /// <summary>
    /// One string a row of cells, as ChunkPopulator reads it.
    /// </summary>
    [Multiline] public string[] ChunkDefinition;
    /// <summary>
    /// The score that earns each star, lowest first.
    /// </summary>
    public int[] StarScores;
}
