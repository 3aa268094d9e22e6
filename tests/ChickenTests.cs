using UnityEngine;
using Xunit;

public class ChickenTests : EngineTest {
  Transform root, model;
  ChickenFleer fleer;

  public ChickenTests() {
    root = new GameObject().transform;
    root.position = new Vector3(1, 2, 5);
    fleer = Add<ChickenFleer>(parent: root);
    fleer.Root = root;
    model = (fleer.GameObjectShaker = Add<GameObjectShaker>(parent: fleer)).transform;
    fleer.SendMessage("OnTriggerEnter", null);
  }

  [Fact]
  public void FleeShakeSinkGone() {
    var rest = model.localPosition;
    Host.Advance(0.5f);
    Assert.InRange(root.position.z, 6, 24);
    Host.Advance(0.5f);
    Assert.Equal(new Vector3(1, 2, 25), root.position);
    Host.Frame();
    Assert.NotEqual(rest, model.localPosition);
    Host.Advance(1.05f);
    Assert.Equal(new Vector3(1, -18, 25), root.position);
    Assert.Equal(rest, model.localPosition);
    Assert.False(fleer);
    Assert.True(fleer.gameObject);
  }

  [Fact]
  public void StopKeepsFromSinking() {
    Host.Advance(0.5f);
    fleer.Stop();
    var at = root.position;
    Host.Advance(2);
    Assert.Equal(at, root.position);
    Assert.True(fleer);
  }

  [Fact]
  public void HatchMakesP() {
    Add<PrefabRepository>("PrefabRepository").ElementPrefabs =
      new[] { new DungeonElementPrefab { Character = 'P', Prefab = Host.Prefab("P") } };
    var hen = Add<ChickenGiftHatcher>(parent: root);
    hen.transform.position = new Vector3(4, 0, 46);
    hen.Hatch();
    var gift = root.GetChild(2);
    Assert.Equal("P", gift.name);
    Assert.Equal(hen.transform.position, gift.position);
  }
}
