/*
 * Runs a target action again and again, forever, with a fixed pause between runs, starting from
 * the first call to Act.
 */
using System.Collections;
using UnityEngine;

public class InfiniteRepeatAction : ActionBase {
    public ActionBase target;
    public float DelayBetweenActions = 0.25f;

    public override void Act() {
        StartCoroutine(DelayAction());
    }

    /// <summary>
    /// The target acts first, before the delay. Each round starts a new coroutine after waiting, so
    /// the loop has no end condition, and calling Act twice runs two independent loops.
    /// </summary>
    private IEnumerator DelayAction() {
        target.Act();
        yield return new WaitForSeconds(DelayBetweenActions);
        StartCoroutine(DelayAction());
    }
}
