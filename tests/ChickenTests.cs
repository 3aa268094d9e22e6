/*
 * Tests a chicken whose trigger has been entered. It should move its root 20 along z within a
 * second and then 20 down while its shaken model settles back to rest. Stopping it should freeze
 * it, and hatching should place a prefab under the root. The constructor puts the root at world
 * (1, 2, 5), the fleer's object under the root and the shaker's object under the fleer. It then
 * sends OnTriggerEnter, so each test starts with the flight already under way.
 */
using UnityEngine;
using Xunit;

public class ChickenTests : EngineTest {
  Transform root;
  Transform model;
  ChickenFleer fleer;

  public ChickenTests() {
    root = new GameObject().transform;
    root.position = new Vector3(1, 2, 5);
    fleer = Add<ChickenFleer>(parent: root);
    fleer.Root = root;
    fleer.GameObjectShaker = Add<GameObjectShaker>(parent: fleer);
    model = fleer.GameObjectShaker.transform;
    model.localPosition = new Vector3(0.5f, 1, 0);
    // The collider argument is null, so these tests need only the trigger to have fired, not
    // anything about what entered it.
    fleer.SendMessage("OnTriggerEnter", null);
  }

  [Fact]
  public void FleeThenSinkShakingTwiceBackToRest() {
    var rest = model.localPosition;
    Host.Advance(0.5f);
    Assert.InRange(root.position.z, 6, 24);
    Host.Advance(0.5f);
    // After a full second the root has gone from z 5 to 25 and has not yet begun to drop.
    Assert.Equal(new Vector3(1, 2, 25), root.position);
    Host.Advance(0.3f);
    // At 1.3 s the model is off its rest position, so the first shake is already running before
    // the second Shake call.
    Assert.NotEqual(rest, model.localPosition);
    fleer.GameObjectShaker.Shake();
    Host.Advance(0.75f);
    Assert.Equal(new Vector3(1, -18, 25), root.position);
    Assert.Equal(rest, model.localPosition);
    // The fleer component is destroyed and so compares equal to null, but its game object is still
    // alive.
    Assert.False(fleer);
    Assert.True(fleer.gameObject);
  }

  [Fact]
  public void StopKeepsFromSinking() {
    Host.Advance(0.5f);
    fleer.Stop();
    var stoppedAt = root.position;
    Host.Advance(2);
    Assert.Equal(stoppedAt, root.position);
    Assert.True(fleer);
  }

  [Fact]
  public void HatchMakesP() {
    var prefabs = Add<PrefabRepository>("PrefabRepository");
    prefabs.ElementPrefabs = new[] { new DungeonElementPrefab { Character = 'P', Prefab = Host.Prefab("P") } };
    var hatcher = Add<ChickenGiftHatcher>(parent: root);
    hatcher.transform.position = new Vector3(4, 0, 46);
    hatcher.Hatch();
    // Index 2, because the fleer's object and the hatcher's object were attached to the root
    // first, so the gift is expected to be the root's third child.
    var gift = root.GetChild(2);
    Assert.Equal("P", gift.name);
    Assert.Equal(hatcher.transform.position, gift.position);
  }
}
