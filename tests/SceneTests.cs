/*
 * Loads the Game, Home and Credits scenes and checks what they set up: the start-up objects, how a
 * level chunk is built and returned to its pool, the move to level select with store prices, and
 * the credits layout and scroll. Scene objects are found through singletons such as
 * DudeDeathController.Instance or through FindObjectsOfType. Single additionally asserts that
 * exactly one such object is found.
 */
using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

/// <summary>
/// The example's scenes, loaded and played as the game does.
/// </summary>
public class SceneTests : EngineTest {
  [Fact]
  public void GameSceneStartsThroughGameInitializer() {
    Load("Game");
    Transform dude = DudeDeathController.Instance.PlayerTransform;
    Assert.Equal(3, Object.FindObjectsOfType<GameObjectRepooler>().Length);
    Assert.Equal(3f, dude.GetComponentsInChildren<CoinVacuumInitializer>().Single().SphereCollider.radius);
    Assert.Equal("dude_run_0", dude.GetComponent<SpriteRenderer>().sprite.name);
    // FindObjectsOfType returns only active objects, so this asserts that the HUD is the only
    // window showing.
    Assert.Equal("HudWindow", Object.FindObjectsOfType<WindowTransitioner>().Single().name);
  }

  [Fact]
  public void ChunkBuiltThenRemovedRepoolsItsElements() {
    Load("Game");
    var chunk = Object.FindObjectsOfType<ChunkRemover>().Single();
    var position = chunk.transform.position;
    var elements = chunk.GetComponentsInChildren<GameObjectRepooler>();
    // These are the three pooled elements' offsets from the chunk origin, in child order.
    Assert.Equal(new[] { new Vector3(-4, 0, 2), new Vector3(4, 0, 2), new Vector3(0, 0, 6) },
      elements.Select(element => element.transform.position - position));
    DungeonTheme theme = GameOptions.GameRules.CurrentDungeon.Theme;
    // Assert.Same requires that the ground renderer uses the theme's material instance itself.
    Assert.Same(theme.Ground, chunk.transform.GetChild(0).GetComponent<Renderer>().sharedMaterial);
    Assert.Equal("Torches", chunk.transform.GetChild(4).name);
    Assert.Equal(position, chunk.transform.GetChild(4).position);
    chunk.Remove();
    Host.Frame();
    // The destroyed chunk compares as false only after the frame that follows Remove.
    Assert.False(chunk);
    // The elements outlive their chunk. They are deactivated rather than destroyed.
    Assert.All(elements, element => Assert.True(element && !element.gameObject.activeSelf));
    string[] definition = GameOptions.GameRules.CurrentLevel.ChunkDefinition;
    var reused = ChunkFactory.Create(definition, theme, position, null).GetComponentsInChildren<GameObjectRepooler>();
    // A new chunk built from the same definition is expected to reuse exactly these pooled
    // objects. Sorting both sides by hash code makes the comparison ignore order.
    Assert.Equal(elements.OrderBy(element => element.GetHashCode()), reused.OrderBy(element => element.GetHashCode()));
  }

  [Fact]
  public void GotoHomeOpensLevelSelectWithCataloguePrices() {
    Load("Game");
    // The catalogue entry has to exist before the Home scene loads. The price stays in
    // IapInventory even after the catalogue is cleared.
    OpenIAB.Catalogue.Add(new SkuDetails { Sku = "coins.2500", Price = "$9" });
    GameUiTransitioner.Instance.GetComponent<GotoHomeAction>().Act();
    Host.Frame();
    OpenIAB.Catalogue.Clear();
    Assert.Equal("Home", Application.loadedLevelName);
    Assert.Equal("$9", IapInventory.Instance.GetPrice("coins.2500"));
    Assert.Equal("LevelSelectWindow", Object.FindObjectsOfType<WindowTransitioner>().Single().name);
    Assert.False(HomeOptions.ShouldInitializeWithLevelSelectScreen);
  }

  [Fact]
  public void CreditsStackThenScroll() {
    Load("Credits");
    var scroller = Object.FindObjectsOfType<CreditsScroller>().Single().transform;
    // Each credit line is encoded as the first letter of its name, its local y, and its label text
    // if it has a UILabel.
    var credits = scroller.Cast<Transform>().Select(line => line.name.Substring(0, 1) + line.localPosition.y + line.GetComponent<UILabel>()?.text);
    Assert.Equal("L-47|H-47Programming|R-99The developers|H-166Music|R-218Placeholder|H-285Thanks|R-337Everyone who played",
      string.Join("|", credits));
    Host.Advance(4);
    // After 4 s the scroller sits at −75. After 54 s in total it lies between −3599 and −3596.
    Assert.Equal(-75, scroller.localPosition.y, 2);
    Host.Advance(50);
    Assert.InRange(scroller.localPosition.y, -3599, -3596);
  }
}
