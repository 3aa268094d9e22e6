using UnityEngine;
using Xunit;

public class CounterTests : EngineTest {
  CountAction count; UILabel label;

  public CounterTests() {
    count = Add<CountAction>();
    label = count.UILabel = count.gameObject.AddComponent<UILabel>();
  }

  [Fact]
  public void CountsFromZeroToTarget() {
    count.Initialize(40); count.Act();
    Host.Advance(0.5f); Assert.InRange(int.Parse(label.text), 1, 39);
    Host.Advance(0.6f); Assert.Equal("40", label.text);
  }

  [Theory, InlineData(9, false), InlineData(10, true)]
  public void BounceMovesThenCounts(int score, bool sound) {
    int moves = 0;
    var b = Add<CountBounceAnimation>();
    b.MovementAction = HitTests.Act(() => moves++);
    b.CountAction = count;
    var s = SoundTests.Player(out b.SoundEffect);
    b.Animate(score, 0.5f);
    Host.Advance(0.4f); Assert.Equal(0, moves);
    Host.Advance(1.1f); Assert.Equal(1, moves);
    Assert.False(s.isPlaying || label.text != "0");
    Host.Advance(1.3f); Assert.Equal("" + score, label.text);
    Assert.Equal(sound, s.isPlaying);
  }
}
