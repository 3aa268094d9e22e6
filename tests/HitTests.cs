using UnityEngine;
using Xunit;

public class HitTests : EngineTest {
  DudeEnemyCollisionController dude; GameObject window;

  internal static CallbackAction Act(System.Action a) { var c = Add<CallbackAction>(); c.Initialize(a); return c; }

  public HitTests() {
    Add<CameraShaker>("CameraShaker").GameObjectShaker = Add<GameObjectShaker>();
    var ui = Add<GameUiTransitioner>("GameUITransitioner"); ui.NavigationController = Add<NavigationController>();
    window = (ui.DeathFlyoverWindow = Add<WindowTransitioner>()).gameObject; window.SetActive(false);
    var d = Add<DudeDeathController>("Dolly"); d.GameEnder = Add<GameEnder>();
    (d.DudeAnimator = Add<DudeAnimator>()).SpriteRenderer = Add<SpriteRenderer>();
    d.DudePropeller = Add<DudePropeller>();
    d.DeathSkidSpeedModifier = new SpeedModifier();
    dude = Add<DudeEnemyCollisionController>(); dude.DudeSuperSizer = Add<DudeSuperSizer>();
    dude.BloodSpawner = Add<HitPauser>("HitPauser").HitPauseAction =
      d.BloodSpawnAction = d.DeathSoundEffect = Act(() => { });
  }

  static Collider On(string l, string t = "") => new GameObject { layer = LayerMask.NameToLayer(l), tag = t }.AddComponent<Collider>();

  void Hit(string l = "Enemy", string t = "") => dude.SendMessage("OnTriggerEnter", On(l, t));

  void Dead(bool d) => Assert.Equal(d, window.activeSelf);

  static void Equip(ModifierType m, float v = 1, ActivationType a = 0) => GameOptions.Equipment.AddItem(NewItem(ItemType.Shield, m, v, a));

  [Fact]
  public void TwoShieldsThenDeath() {
    Equip(ModifierType.HitAbsorbing, 1.5f); Equip(ModifierType.HitAbsorbing, 0.5f);
    dude.Initialize();
    var seen = "";
    Events.instance.AddListener<HitAbsorbedEvent>(e => seen += e.AreShieldsDestroyed);
    Hit();
    Host.Advance(0.4f); Hit();
    Assert.Equal("False", seen);
    Host.Advance(0.2f); Hit();
    Assert.Equal("FalseTrue", seen);
    Dead(false);
    Host.Advance(0.6f); Hit();
    Dead(true);
  }

  [Fact]
  public void SupersizedShrinks() {
    var s = dude.DudeSuperSizer; s.IsSuperSized = true;
    s.transform.localScale = Vector3.up;
    Hit(); Dead(false);
    Assert.Equal(Vector3.one, s.transform.localScale);
    Hit("EnemyProjectile", "Lava"); Dead(true);
  }

  [Fact]
  public void FireproofMakesLavaHarmless() {
    Equip(ModifierType.Fireproof);
    dude.Initialize();
    Hit("Default");
    Hit("Enemy", "Lava"); Dead(false);
    Hit("Obstacle"); Dead(true);
  }

  [Fact]
  public void TakeDamageKills() {
    Add<HealthController>("HealthController");
    HealthController.Instance.TakeDamage(); Dead(true);
  }

  [Fact]
  public void IcebergMeltsByFireWeapon() {
    int n = 0;
    var i = Add<IcebergPlayerProjectileCollisionController>();
    i.MeltAction = Act(() => n++);
    var c = i.Collider = i.gameObject.AddComponent<Collider>();
    void Shoot(string layer) { i.SendMessage("OnTriggerEnter", On(layer)); Host.Frame(); }
    Equip(ModifierType.FireWeapon); Shoot("PlayerProjectile");
    Equip(ModifierType.FireWeapon, 1, ActivationType.Active); Shoot("Enemy");
    Assert.True(n == 0 && c);
    Shoot("PlayerProjectile");
    Assert.False(n != 1 || c);
  }

  [Fact]
  public void GibHitsEnemiesInRadius() {
    var g = Add<GibEnemiesAction>();
    g.Radius = 5; g.LayerMask = LayerMask.GetMask("Enemy");
    Component Enemy(float x, string l = "Enemy") {
      var e = On(l).gameObject.AddComponent<EnemyCollisionController>();
      e.transform.position = Vector3.up * x; return e;
    }
    Component near = Enemy(4), far = Enemy(-6), other = Enemy(1, "Default");
    On("Enemy");
    g.Act(); Host.Frame();
    Assert.Equal(1, GameStatistics.EnemiesKilledCount);
    Assert.True(!near && far && other);
  }
}
