// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour (with coroutines).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
  public class Component : Object {
    internal GameObject owner;

    public GameObject gameObject { get { return owner; } }
    public Transform transform { get { return owner.transform; } }
    public override string name { get { return owner.name; } set { owner.name = value; } }
    public string tag { get { return owner.tag; } set { owner.tag = value; } }
    public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

    public T GetComponent<T>() { return owner.GetComponent<T>(); }
    public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
    public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
  }

  public class Behaviour : Component {
    /// <summary>
    /// This is a bare field in this stub; Unity sends OnEnable or OnDisable when it changes.
    /// </summary>
    public bool enabled = true;
  }

  public class Coroutine {
    internal IEnumerator routine;
    internal double resumeAt;
    internal int resumeFrame;
    internal bool done;

    // Runs the routine to its next yield and notes when it may go on.
    internal void Step() {
      if (!routine.MoveNext()) {
        done = true;
      } else if (routine.Current is WaitForSeconds wait) {
        resumeAt = Host.time + wait.seconds;
        resumeFrame = Host.frameCount + 1;
      } else {
        resumeAt = Host.time;
        resumeFrame = Host.frameCount + 1;
      }
    }

    internal bool Ready { get { return Host.frameCount >= resumeFrame && Host.time >= resumeAt - 1e-4; } }
  }

  public class MonoBehaviour : Behaviour {
    internal List<Coroutine> coroutines = new List<Coroutine>();
    internal bool awake;
    internal bool started;

    public Coroutine StartCoroutine(IEnumerator routine) {
      var coroutine = new Coroutine { routine = routine };
      coroutines.Add(coroutine);
      coroutine.Step();
      return coroutine;
    }

    public void StopAllCoroutines() {
      foreach (Coroutine coroutine in coroutines) coroutine.done = true;
      coroutines.Clear();
    }
  }
}
