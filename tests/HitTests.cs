/*
 * Loads the Game scene and drives the dude's enemy collision controller with OnTriggerEnter from
 * throwaway colliders. Each collider's layer and tag select the kind of hit. Death is read from
 * whether the death flyover window is active. The cases cover shields, super size, fireproofing,
 * direct damage, iceberg melting and a radius gib. Equip adds shield items to the options'
 * equipment, and the tests that equip then call dude.Initialize.
 */
using UnityEngine;
using Xunit;

public class HitTests : EngineTest {
  DudeEnemyCollisionController dude;

  public HitTests() {
    Load("Game");
    dude = DudeDeathController.Instance.PlayerTransform.GetComponent<DudeEnemyCollisionController>();
  }

  static bool Dead {
    get { return GameUiTransitioner.Instance.DeathFlyoverWindow.gameObject.activeSelf; }
  }

  /// <summary>
  /// The collider's object has no other component, so only its layer and tag tell the receiver what
  /// hit it.
  /// </summary>
  static Collider Touching(string layer, string tag = "Untagged") {
    var other = new GameObject { layer = LayerMask.NameToLayer(layer), tag = tag };
    return other.AddComponent<Collider>();
  }

  void Hit(string layer = "Enemy", string tag = "Untagged") {
    dude.SendMessage("OnTriggerEnter", Touching(layer, tag));
  }

  static void Equip(ModifierType modifier, float value = 1, ActivationType activation = ActivationType.Passive) {
    GameOptions.Equipment.AddItem(NewItem(ItemType.Shield, modifier, value, activation));
  }

  /// <summary>
  /// Shields 1.5 and 0.5 make two; a hit within 0.5 s of a shielded one costs nothing.
  /// </summary>
  [Fact]
  public void TwoShieldsThenDeath() {
    Equip(ModifierType.HitAbsorbing, 1.5f);
    Equip(ModifierType.HitAbsorbing, 0.5f);
    dude.Initialize();
    var shieldsDestroyed = "";
    // Concatenating each event's bool keeps the order of absorbed hits, for example "FalseTrue"
    // for an absorb that kept a shield followed by one that used the last.
    Events.instance.AddListener<HitAbsorbedEvent>(hit => shieldsDestroyed += hit.AreShieldsDestroyed);
    Hit();
    Host.Advance(0.4f);
    // This hit comes 0.4 s after the first, inside the grace window, so no event is raised and the
    // record stays "False".
    Hit();
    Assert.Equal("False", shieldsDestroyed);
    Host.Advance(0.2f);
    // This hit comes 0.6 s after the first absorbed hit, so it counts and uses the remaining
    // shield, which makes AreShieldsDestroyed True.
    Hit();
    Assert.Equal("FalseTrue", shieldsDestroyed);
    Assert.False(Dead);
    Host.Advance(0.6f);
    // No shields are left, and 0.6 s is past the grace window, so this hit kills.
    Hit();
    Assert.True(Dead);
  }

  [Fact]
  public void SupersizedShrinksThenDiesInLava() {
    var superSizer = dude.DudeSuperSizer;
    superSizer.IsSuperSized = true;
    // (0, 1, 0) is a marker scale; seeing it replaced by one shows the hit shrank the dude back to
    // normal size instead of killing him.
    superSizer.transform.localScale = Vector3.up;
    Hit();
    Assert.False(Dead);
    Assert.Equal(Vector3.one, superSizer.transform.localScale);
    // The dude is normal-sized now, so an EnemyProjectile tagged Lava kills him.
    Hit("EnemyProjectile", "Lava");
    Assert.True(Dead);
  }

  [Fact]
  public void FireproofMakesLavaHarmless() {
    Equip(ModifierType.Fireproof);
    dude.Initialize();
    Hit("Default");
    // Even on the Enemy layer, a Lava tag is harmless while fireproofed, so the tag decides this
    // case before the layer does.
    Hit("Enemy", "Lava");
    Assert.False(Dead);
    // An Obstacle still kills a fireproof dude.
    Hit("Obstacle");
    Assert.True(Dead);
  }

  [Fact]
  public void TakeDamageKills() {
    // HealthController.Instance is reached only through the object tagged HealthController.
    Add<HealthController>("HealthController");
    HealthController.Instance.TakeDamage();
    Assert.True(Dead);
  }

  [Fact]
  public void IcebergMeltsOnlyByProjectileWithActiveFireWeapon() {
    int melts = 0;
    var iceberg = Add<IcebergPlayerProjectileCollisionController>();
    iceberg.MeltAction = Act(() => melts++);
    iceberg.Collider = iceberg.gameObject.AddComponent<Collider>();
    // A passive FireWeapon does not melt the iceberg even on a PlayerProjectile hit; the active
    // one added next is what enables melting.
    Equip(ModifierType.FireWeapon);
    iceberg.SendMessage("OnTriggerEnter", Touching("PlayerProjectile"));
    Equip(ModifierType.FireWeapon, 1, ActivationType.Active);
    iceberg.SendMessage("OnTriggerEnter", Touching("Enemy"));
    // A frame passes so that any deferred work is applied before asserting that nothing melted.
    Host.Frame();
    Assert.Equal(0, melts);
    Assert.True(iceberg.Collider);
    iceberg.SendMessage("OnTriggerEnter", Touching("PlayerProjectile"));
    // The frame applies the deferred Destroy, after which the melted collider equals null.
    Host.Frame();
    Assert.Equal(1, melts);
    Assert.False(iceberg.Collider);
  }

  [Fact]
  public void GibHitsEnemiesInRadius() {
    var gib = Add<GibEnemiesAction>();
    gib.Radius = 5;
    gib.LayerMask = LayerMask.GetMask("Enemy");
    var near = Enemy(4, "Enemy");
    var far = Enemy(-6, "Enemy");
    var other = Enemy(1, "Default");
    // This bare Enemy-layer collider sits at the origin but has no EnemyCollisionController, and
    // the kill count staying at 1 shows it adds nothing.
    Touching("Enemy");
    gib.Act();
    Host.Frame();
    Assert.Equal(1, GameStatistics.EnemiesKilledCount);
    // Only near, at height 4 and inside radius 5 on the Enemy layer, is destroyed. Far, at -6, is
    // out of range, and other is on the Default layer.
    Assert.True(!near && far && other);
  }

  static EnemyCollisionController Enemy(float height, string layer) {
    var enemy = Touching(layer).gameObject.AddComponent<EnemyCollisionController>();
    enemy.transform.position = Vector3.up * height;
    return enemy;
  }
}
