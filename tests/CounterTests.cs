/*
 * Checks a count bounce animated with a 0.5 s argument. Nothing moves by 0.4 s, and by 1.5 s the
 * movement action has run once with the label at "0" and no sound. By 2.2 s the label shows a
 * value between 1 and the score, exclusive, and by 2.8 s it shows the score itself. The sound
 * plays then for a score of 10 but not for 9.
 */
using UnityEngine;
using Xunit;

public class CounterTests : EngineTest {
  [Theory, InlineData(9, false), InlineData(10, true)]
  public void BounceMovesThenCountsWithSoundFromTen(int score, bool playsSound) {
    int moves = 0;
    var bounce = Add<CountBounceAnimation>();
    bounce.MovementAction = Act(() => moves++);
    bounce.CountAction = Add<CountAction>();
    var label = bounce.CountAction.UILabel = Add<UILabel>();
    var sound = SoundTests.Player(out bounce.SoundEffect);
    bounce.Animate(score, 0.5f);
    Host.Advance(0.4f);
    Assert.Equal(0, moves);
    Host.Advance(1.1f);
    Assert.Equal(1, moves);
    Assert.False(sound.isPlaying);
    Assert.Equal("0", label.text);
    Host.Advance(0.7f);
    // A value strictly between 0 and the score, such as 1 to 8 for a score of 9, shows that the
    // label counts through intermediate numbers rather than jumping to the total.
    Assert.InRange(int.Parse(label.text), 1, score - 1);
    Host.Advance(0.6f);
    Assert.Equal(score.ToString(), label.text);
    Assert.Equal(playsSound, sound.isPlaying);
  }
}
