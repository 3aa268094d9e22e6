using System;
using UnityEngine;
using Xunit;

public class CoinTests : EngineTest {
  [Theory, InlineData(1), InlineData(10)]
  public void SpawnShowsIndicatorForLifespan(int coins) {
    GameObject p = Host.Prefab("I"), g = new GameObject();
    g.transform.parent = p.transform;
    var i = p.AddComponent<CoinIndicatorInitializer>();
    i.Lifespan = 2;
    (i.MaterialChanger = p.AddComponent<MaterialChanger>()).Renderers = new[] { p.AddComponent<Renderer>() };
    var a = p.AddComponent<DisableObjectAction>();
    i.AnimationAction = a;
    a.Target = g;
    Add<PrefabRepository>("PrefabRepository").CoinIndicatorPrefab = p;
    var s = Add<CoinIndicatorSpawner>("CoinIndicatorSpawner");
    s.transform.position = new Vector3(3, 1, 9);
    s.CoinIndicator1Material = new Material("1");
    s.CoinIndicator10Material = new Material("10");
    s.Spawn(coins);
    var ind = s.transform.GetChild(0);
    Assert.Equal(coins + "", ind.GetComponent<Renderer>().sharedMaterial.name);
    Assert.Equal(s.transform.position, ind.position);
    Assert.False(ind.GetChild(0).gameObject.activeSelf);
    Host.Advance(1.9f);
    Assert.True(ind);
    Host.Advance(0.2f);
    Assert.False(ind);
  }

  [Fact]
  public void SpawnOfFiveThrows() {
    Assert.Throws<Exception>(() => Add<CoinIndicatorSpawner>().Spawn(5));
  }

  [Fact]
  public void VacuumPullsOnlyPickups() {
    var v = Add<CoinVacuumController>();
    v.transform.position = new Vector3(0, 0, 20);
    PickupPropeller coin = Add<PickupPropeller>(), rock = Add<PickupPropeller>();
    coin.gameObject.layer = LayerMask.NameToLayer("Pickup");
    foreach (var c in new[] { coin, rock }) v.SendMessage("OnTriggerEnter", c.gameObject.AddComponent<Collider>());
    Host.Advance(0.25f);
    Assert.Equal(new Vector3(0, 0, 5), coin.transform.position);
    Assert.Equal(Vector3.zero, rock.transform.position);
  }

  [Fact]
  public void RadiusSumsEquipped() {
    GameOptions.Equipment.Items.AddRange(new[] {
      NewItem(ItemType.CoinVacuum, ModifierType.CoinVacuumRadius, 2),
      NewItem(ItemType.Shield, ModifierType.HitAbsorbing, 7),
      NewItem(ItemType.FireWand, ModifierType.CoinVacuumRadius, 3) });
    var i = Add<CoinVacuumInitializer>();
    i.SphereCollider = i.gameObject.AddComponent<SphereCollider>();
    i.Initialize(null);
    Assert.Equal(5, i.SphereCollider.radius);
  }
}
