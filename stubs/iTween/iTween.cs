// Stands in for iTween: ValueTo, MoveTo, Pause and Stop. Each tween is one iTween component on
// its target that advances with Time.deltaTime in Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    public enum EaseType { linear, easeInOutQuad }

    private Hashtable args;
    private Action<float> apply;
    private EaseType ease;
    private float time;
    private float elapsed;

    // from/to as int or float; onupdate gets an int (rounded) when from is an int, else a float.
    public static void ValueTo(GameObject target, Hashtable args) {
        object from = args["from"];
        float a = Convert.ToSingle(from), b = Convert.ToSingle(args["to"]);
        GameObject updateTarget = args["onupdatetarget"] as GameObject ?? target;
        Add(target, args, f => {
            float value = a + (b - a) * f;
            updateTarget.SendMessage((string)args["onupdate"], from is int ? (object)(int)Math.Round(value) : value);
        });
    }

    // Follows "path" from path[0] (or goes from the current position to "position"), piecewise
    // linear by the eased fraction of the total length.
    public static void MoveTo(GameObject target, Hashtable args) {
        Transform t = target.transform;
        bool local = args["islocal"] is bool l && l;
        Vector3[] path = args["path"] as Vector3[] ?? new[] { local ? t.localPosition : t.position, (Vector3)args["position"] };
        float total = 0f;
        for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
        Add(target, args, f => {
            float d = f * total;
            int i = 1;
            while (i < path.Length - 1 && d > Vector3.Distance(path[i - 1], path[i])) {
                d -= Vector3.Distance(path[i - 1], path[i]);
                i++;
            }
            Vector3 p = Vector3.MoveTowards(path[i - 1], path[i], d);
            if (local) t.localPosition = p; else t.position = p;
        });
    }

    public static void Pause(GameObject target) {
        foreach (iTween tween in target.GetComponents<iTween>()) tween.enabled = false;
    }

    public static void Stop(GameObject target) {
        foreach (iTween tween in target.GetComponents<iTween>()) {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    private static void Add(GameObject target, Hashtable args, Action<float> apply) {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.apply = apply;
        tween.time = Convert.ToSingle(args["time"]);
        object e = args["easetype"];
        tween.ease = e is EaseType et ? et : (EaseType)Enum.Parse(typeof(EaseType), (string)e, true);
    }

    void Update() {
        elapsed = Mathf.Min(elapsed + Time.deltaTime, time);
        float t = elapsed / time;
        apply(ease == EaseType.linear ? t : t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t));
        if (elapsed < time) return;
        Destroy(this);
        if (args["oncomplete"] is string complete) {
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(complete);
        }
    }
}
