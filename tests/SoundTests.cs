/*
 * Checks that PlayerSettings gates sound: named effects from GlobalAudioRepository, the opening
 * music, and the death flyover's delayed second sound. Player is shared with WinTests. It adds a
 * SoundEffectPlayer, gives it its own AudioSource, and returns that source.
 */
using UnityEngine;
using Xunit;

public class SoundTests : EngineTest {
  internal static AudioSource Player(out SoundEffectPlayer player) {
    player = Add<SoundEffectPlayer>();
    return player.AudioSource = player.gameObject.AddComponent<AudioSource>();
  }

  [Theory, InlineData(true), InlineData(false)]
  public void PlayNameOnlyWithSoundElseThrowIfUnknown(bool soundOn) {
    PlayerSettings.Instance.SoundEnabled = soundOn;
    var first = Add<AudioSource>();
    var second = Add<AudioSource>();
    var repository = Add<GlobalAudioRepository>("GlobalAudioRepository");
    repository.CompositeAudioSources = new[] { new CompositeAudioSource { Name = "hit", AudioSources = new[] { first, second } } };
    GlobalAudioRepository.Instance.Play("hit");
    // The XOR requires exactly one of the two sources to play when sound is on, and neither when
    // it is off.
    Assert.Equal(soundOn, first.isPlaying ^ second.isPlaying);
    // An unknown name throws whether sound is on or off.
    Assert.ThrowsAny<System.Exception>(() => repository.Play("miss"));
  }

  [Theory, InlineData(true), InlineData(false)]
  public void MusicOnlyWithMusicOn(bool musicOn) {
    PlayerSettings.Instance.MusicEnabled = musicOn;
    var music = Add<InitialMusicPlayer>().MusicPlayer = Add<MusicPlayer>();
    music.AudioSource = Add<AudioSource>();
    Host.Frame();
    Assert.Equal(musicOn, music.AudioSource.isPlaying);
  }

  [Theory, InlineData(false, true), InlineData(true, true), InlineData(false, false)]
  public void LowHitAfterDelayUnlessStoppedOrMuted(bool stop, bool soundOn) {
    PlayerSettings.Instance.SoundEnabled = soundOn;
    var flyover = Add<DeathFlyoverSoundEffectPlayer>();
    var reverse = Player(out flyover.ReversePlayer);
    var lowHit = Player(out flyover.LowHitPlayer);
    flyover.Play();
    // At 3.4 s only the reverse sound plays.
    Host.Advance(3.4f);
    Assert.Equal(soundOn, reverse.isPlaying);
    Assert.False(lowHit.isPlaying);
    if (stop) {
      flyover.Stop();
    }
    Host.Advance(0.2f);
    // By 3.6 s the low hit starts, unless Stop was called or sound is muted.
    Assert.Equal(soundOn && !stop, lowHit.isPlaying);
    // Stop halts both sounds. Otherwise both are playing.
    Assert.Equal(lowHit.isPlaying, reverse.isPlaying);
  }
}
