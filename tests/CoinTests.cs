/*
 * Tests coin indicators and the coin vacuum. Spawning should pick the material for 1 or 10 coins,
 * place the indicator at the spawner, run the animation on the copy, and remove the indicator
 * after a two-second lifespan. Any other count should throw. The vacuum should pull only
 * Pickup-layer objects, and its radius should be the sum of the CoinVacuumRadius modifiers on the
 * equipped items.
 */
using System;
using UnityEngine;
using Xunit;

public class CoinTests : EngineTest {
  [Theory, InlineData(1), InlineData(10)]
  public void SpawnShowsIndicatorForLifespan(int coins) {
    GameObject prefab = Host.Prefab("I");
    var animated = new GameObject();
    // The animated object is a child of the prefab, so Instantiate clones it and re-points the
    // action's Target at the clone.
    animated.transform.parent = prefab.transform;
    var initializer = prefab.AddComponent<CoinIndicatorInitializer>();
    initializer.Lifespan = 2;
    initializer.MaterialChanger = prefab.AddComponent<MaterialChanger>();
    initializer.MaterialChanger.Renderers = new[] { prefab.AddComponent<Renderer>() };
    var animation = prefab.AddComponent<DisableObjectAction>();
    animation.Target = animated;
    initializer.AnimationAction = animation;
    Add<PrefabRepository>("PrefabRepository").CoinIndicatorPrefab = prefab;
    var spawner = Add<CoinIndicatorSpawner>("CoinIndicatorSpawner");
    spawner.transform.position = new Vector3(3, 1, 9);
    spawner.CoinIndicator1Material = new Material("1");
    spawner.CoinIndicator10Material = new Material("10");
    spawner.Spawn(coins);
    // The indicator is the spawner's first child, and its child 0 is the clone of animated; it is
    // inactive, so the disabling action ran on the copy and not on the prefab.
    var indicator = spawner.transform.GetChild(0);
    Assert.Equal(coins.ToString(), indicator.GetComponent<Renderer>().sharedMaterial.name);
    Assert.Equal(spawner.transform.position, indicator.position);
    Assert.False(indicator.GetChild(0).gameObject.activeSelf);
    // At 1.9 s the indicator is inside the 2 s lifespan; 0.2 s later, at 2.1 s, it has been
    // destroyed and so equals null.
    Host.Advance(1.9f);
    Assert.True(indicator);
    Host.Advance(0.2f);
    Assert.False(indicator);
  }

  [Fact]
  public void SpawnOfFiveThrows() {
    var spawner = Add<CoinIndicatorSpawner>();
    // Only 1 and 10 have materials. xUnit's Throws matches the exact type, so the spawner must
    // throw Exception itself, not a subclass.
    Assert.Throws<Exception>(() => spawner.Spawn(5));
  }

  [Fact]
  public void VacuumPullsOnlyPickups() {
    var vacuum = Add<CoinVacuumController>();
    vacuum.transform.position = new Vector3(0, 0, 20);
    var coin = Add<PickupPropeller>();
    var rock = Add<PickupPropeller>();
    coin.gameObject.layer = LayerMask.NameToLayer("Pickup");
    vacuum.SendMessage("OnTriggerEnter", coin.gameObject.AddComponent<Collider>());
    vacuum.SendMessage("OnTriggerEnter", rock.gameObject.AddComponent<Collider>());
    // The vacuum sits at z 20, and after 0.25 s the coin has gone from the origin to z 5, that is
    // 20 units a second. The rock also has a PickupPropeller but stays on the default layer, so it
    // stays put.
    Host.Advance(0.25f);
    Assert.Equal(new Vector3(0, 0, 5), coin.transform.position);
    Assert.Equal(Vector3.zero, rock.transform.position);
  }

  [Fact]
  public void RadiusSumsEquipped() {
    // The radius modifiers are 2 and 3 and sum to 5. One of them sits on a FireWand, so the
    // modifier counts whatever the item type. The shield's HitAbsorbing 7 is not added.
    GameOptions.Equipment.Items.AddRange(new[] {
      NewItem(ItemType.CoinVacuum, ModifierType.CoinVacuumRadius, 2),
      NewItem(ItemType.Shield, ModifierType.HitAbsorbing, 7),
      NewItem(ItemType.FireWand, ModifierType.CoinVacuumRadius, 3) });
    var initializer = Add<CoinVacuumInitializer>();
    initializer.SphereCollider = initializer.gameObject.AddComponent<SphereCollider>();
    initializer.Initialize(null);
    Assert.Equal(5, initializer.SphereCollider.radius);
  }
}
