using UnityEngine;
using Xunit;

public class SoundTests : EngineTest {
  internal static AudioSource Player(out SoundEffectPlayer p) {
    p = Add<SoundEffectPlayer>();
    return p.AudioSource = p.gameObject.AddComponent<AudioSource>();
  }

  [Theory, InlineData(true), InlineData(false)]
  public void PlayNameOnlyWithSound(bool on) {
    PlayerSettings.Instance.SoundEnabled = on;
    AudioSource a = Add<AudioSource>(), b = Add<AudioSource>();
    var g = Add<GlobalAudioRepository>("GlobalAudioRepository");
    g.CompositeAudioSources = new[] { new CompositeAudioSource { Name = "ab", AudioSources = new[] { a, b } } };
    GlobalAudioRepository.Instance.Play("ab");
    Assert.Equal(on, a.isPlaying ^ b.isPlaying);
    Assert.ThrowsAny<System.Exception>(() => g.Play("x"));
  }

  [Theory, InlineData(true), InlineData(false)]
  public void MusicOnlyWithMusicOn(bool on) {
    PlayerSettings.Instance.MusicEnabled = on;
    var s = (Add<InitialMusicPlayer>().MusicPlayer = Add<MusicPlayer>()).AudioSource = Add<AudioSource>();
    Host.Frame();
    Assert.Equal(on, s.isPlaying);
  }

  [Theory, InlineData(false, true), InlineData(true, true), InlineData(false, false)]
  public void LowHitAfterDelay(bool stop, bool on) {
    PlayerSettings.Instance.SoundEnabled = on;
    var d = Add<DeathFlyoverSoundEffectPlayer>();
    AudioSource rev = Player(out d.ReversePlayer), low = Player(out d.LowHitPlayer);
    d.Play();
    Host.Advance(3.4f);
    Assert.False(low.isPlaying || rev.isPlaying != on);
    if (stop) d.Stop();
    Host.Advance(0.2f);
    Assert.Equal(on && !stop, low.isPlaying);
    Assert.Equal(low.isPlaying, rev.isPlaying);
  }
}
