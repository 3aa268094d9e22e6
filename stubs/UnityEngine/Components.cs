// Stand-in for the Unity engine's built-in components. Nothing is drawn, heard or simulated:
// renderers, sounds, particles and bodies only hold what was asked of them.
using System.Linq;

namespace UnityEngine {
  public class Renderer : Component {
    [SerializeField] private Material shared;
    private Material instance;

    public bool enabled = true;

    public Material sharedMaterial { get { return shared; } set { shared = value; instance = null; } }

    /// <summary>
    /// This renderer's own copy of its material, made on first use.
    /// </summary>
    public Material material {
      get {
        if (instance == null && shared != null) instance = new Material(shared);
        return instance;
      }
      set { sharedMaterial = value; }
    }
  }

  public class SpriteRenderer : Renderer {
    public Sprite sprite;
    public string sortingLayerName = "Default";
  }

  public class Collider : Component {
    public bool enabled = true;
  }

  public class SphereCollider : Collider {
    public float radius = 0.5f;
  }

  public class Rigidbody : Component {
    public Vector3 velocity;
  }

  public class AudioSource : Behaviour {
    public float volume = 1f;
    public bool isPlaying { get; private set; }
    public void Play() { isPlaying = true; }
    public void Stop() { isPlaying = false; }
  }

  public class ParticleSystem : Component {
    public bool isPlaying { get; private set; }
    public void Play() { isPlaying = true; }
    public void Stop() { isPlaying = false; }
  }

  public class Camera : Behaviour {
    public static Camera main {
      get {
        GameObject camera = Host.objects.FirstOrDefault(o => o.tag == "MainCamera" && o.InScene && o.activeInHierarchy);
        return camera == null ? null : camera.GetComponent<Camera>();
      }
    }
  }
}
