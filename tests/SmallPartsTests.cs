using UnityEngine;
using Xunit;

public class SmallPartsTests : EngineTest {
  [Fact]
  public void CubeAndColorChangers() {
    var cube = Add<CubeActivator>();
    GameObject o = cube.gameObject;
    var r = new[] { o.AddComponent<Renderer>() };
    (cube.MaterialChanger = o.AddComponent<MaterialChanger>()).Renderers = r;
    var m = new Material("m");
    cube.Deactivate();
    Assert.False(o.activeSelf);
    cube.Activate(m);
    Assert.True(o.activeSelf);
    Assert.Same(m, r[0].sharedMaterial);
    o.AddComponent<ColorChanger>().Renderers = r;
    o.SendMessage("ChangeColor", Color.clear);
    Assert.Equal(Color.clear, r[0].material.GetColor("_TintColor"));
    Assert.Equal(Color.white, m.GetColor("_TintColor"));
  }

  [Theory, InlineData(true), InlineData(false)]
  public void OverridesDisableElseDestroy(bool overrides) {
    GameOptions.GameRules.CurrentLevel.HasItemOverrides = overrides;
    var c = Add<HasItemOverridesConditionalAction>();
    var d = c.gameObject.AddComponent<DisableObjectAction>();
    var x = c.gameObject.AddComponent<DestroyAction>();
    GameObject a = d.Target = new GameObject(), b = x.Target = new GameObject();
    c.TrueAction = d;
    c.FalseAction = x;
    c.Act();
    Assert.Equal(overrides, !a.activeSelf);
    Assert.True(b);
    Host.Frame();
    Assert.Equal(overrides, (bool)b);
    Assert.True(a);
  }

  [Fact]
  public void RepeatNextMessageTillDisabled() {
    var seq = Add<TutorialMessageSequencer>("TutorialMessageSequencer");
    var label = seq.Label = seq.gameObject.AddComponent<UILabel>();
    seq.Messages = new[] { "a", "b" };
    var r = Add<InfiniteRepeatAction>();
    r.target = r.gameObject.AddComponent<DisplayNextTutorialMessageAction>();
    r.Act();
    Assert.Equal("a", label.text);
    Host.Advance(0.25f);
    Assert.Equal("b", label.text);
    r.gameObject.SetActive(false);
    Host.Advance(1);
  }

  [Fact]
  public void VelocityAddsPlayerSpeed() {
    Add<DudePropeller>("DudePropeller").MaxSpeed = 10;
    Host.Frame();
    var v = Add<Rigidbody>().gameObject.AddComponent<InitialRigidbodyVelocity>();
    v.MinVelocity = v.MaxVelocity = new Vector3(1, 2, 3);
    Host.Frame();
    Assert.Equal(new Vector3(1, 2, 13), v.rigidbody.velocity);
  }

  [Fact]
  public void InstructionsFadeInOutGo() {
    var f = Add<LabelFader>();
    (f.UILabel = f.gameObject.AddComponent<UILabel>()).alpha = 0;
    f.gameObject.AddComponent<InstructionsDisplayer>().LabelFader = f;
    Host.Advance(1.9f);
    Assert.Equal(1, f.UILabel.alpha);
    Host.Advance(1.5f);
    Assert.Equal(0, f.UILabel.alpha);
    Assert.True(f);
    Host.Advance(0.7f);
    Assert.False(f);
  }
}
