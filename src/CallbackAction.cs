/*
 * Turns a delegate into an ActionBase; Initialize must come before Act, which invokes the
 * delegate.
 */
using System;

public class CallbackAction : ActionBase {
    private Action callback;

    public void Initialize(Action callback) {
        this.callback = callback;
    }

    public override void Act() {
        callback();
    }
}
