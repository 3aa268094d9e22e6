using System.Linq;
using UnityEngine;
using Xunit;

public class ChunkTests : EngineTest {
  [Fact]
  public void CreateThenRemoveRepools() {
    var repo = Add<PrefabRepository>("PrefabRepository");
    GameObject c = repo.ChunkPrefab = Host.Prefab("C"), a = Host.Prefab("A"), g = new GameObject();
    a.AddComponent<GameObjectRepooler>();
    repo.ElementPrefabs = new[] { new DungeonElementPrefab { Character = 'A', Prefab = a } };
    var init = c.AddComponent<ChunkInitializer>();
    init.ChunkPopulator = c.AddComponent<ChunkPopulator>();
    (init.ChunkThemer = c.AddComponent<ChunkThemer>()).MaterialChangers = new[] { g.AddComponent<MaterialChanger>() };
    g.GetComponent<MaterialChanger>().Renderers = new[] { g.AddComponent<Renderer>() };
    g.transform.parent = c.transform;
    c.AddComponent<ChunkRemover>();
    var theme = new DungeonTheme { Ground = new Material("g"), DecorPrefab = Host.Prefab("D") };
    var w = new GameObject().transform;
    w.position = new Vector3(0, 0, 100);
    var p = new Vector3(1, 0, 110);
    string[] def = { "A.A", ".AA" };

    c = ChunkFactory.Create(def, theme, p, w);
    var els = c.GetComponentsInChildren<GameObjectRepooler>();
    Assert.Equal(new[] { new Vector3(-4, 0, 2), new Vector3(4, 0, 2), new Vector3(0, 0, 6), new Vector3(4, 0, 6) },
      els.Select(e => e.transform.position - p));
    Assert.Equal(6, c.transform.childCount);
    Assert.Same(theme.Ground, c.transform.GetChild(0).GetComponent<Renderer>().sharedMaterial);
    Assert.Equal(p, c.transform.GetChild(5).position);
    c.GetComponent<ChunkRemover>().Remove();
    Host.Frame();
    Assert.False(c);
    Assert.All(els, e => Assert.False(e.gameObject.activeSelf || !e));
    var again = ChunkFactory.Create(def, theme, p, w).GetComponentsInChildren<GameObjectRepooler>();
    Assert.Equal(els.OrderBy(e => e.GetHashCode()), again.OrderBy(e => e.GetHashCode()));
  }
}
