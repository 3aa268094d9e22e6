/*
 * Drives the stats screen shown after a win. It starts three counters bouncing up to the score,
 * coins collected and enemies killed, each starting a little later than the one before, and then
 * pushes the next window three seconds after Initialize.
 */
using UnityEngine;
using System.Collections;

public class GameSuccessStatsWindowInitializer : WindowInitializer {
    private const float BOUNCE_WAIT_TIME = 0.25f;
    private const float TRANSITION_TO_NEXT_WINDOW_DELAY = 3.0f;

    public CountBounceAnimation ScoreBounceAnimation;
    public CountBounceAnimation CoinsBounceAnimation;
    public CountBounceAnimation KillsBounceAnimation;

    public PushWindowAction NextWindowAction;

    public override void Initialize() {
        AnimateBouncingCounters();
        StartCoroutine(WaitThenTransitionToNextWindow());
    }

    private void AnimateBouncingCounters() {
        // The delays stagger the counters: score starts at 0 s, coins at 0.25 s and kills at 0.5
        // s.
        ScoreBounceAnimation.Animate(ScoreRepository.Score, 0);
        CoinsBounceAnimation.Animate(GameStatistics.CoinsCollected, BOUNCE_WAIT_TIME);
        KillsBounceAnimation.Animate(GameStatistics.EnemiesKilledCount, BOUNCE_WAIT_TIME * 2);
    }

    private IEnumerator WaitThenTransitionToNextWindow() {
        // The three-second delay is counted from Initialize, not from the end of the counter
        // animations.
        yield return new WaitForSeconds(TRANSITION_TO_NEXT_WINDOW_DELAY);
        NextWindowAction.Act();
    }
}
