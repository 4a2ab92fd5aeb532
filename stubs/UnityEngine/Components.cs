// A plain stand-in for the Unity engine: the built-in components that src/ uses, cameras and
// physics queries, input, UI text and scenes. Each does its plain work; none draws, plays or
// simulates anything.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public class Camera : Behaviour
  {
    public float fieldOfView = 60f, aspect = 16f / 9f;

    public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

    // A perspective view: at depth z it spans 2 z tan(fieldOfView / 2) high, so depth 0 is the camera.
    public Vector3 ViewportToWorldPoint(Vector3 position)
    {
      var forward = transform.forward;
      var right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
      var up = Vector3.Cross(forward, right);
      float half = position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
      return transform.position + forward * position.z + right * ((2 * position.x - 1) * half * aspect) + up * ((2 * position.y - 1) * half);
    }
  }

  // A sphere of radius around its object.
  public class Collider : Component
  {
    public float radius = 0.5f;
  }

  public class CharacterController : Collider
  {
    public void Move(Vector3 motion) => transform.position += motion;
  }

  public struct RaycastHit
  {
    public Vector3 point;
  }

  public static class Physics
  {
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
      Raycast(origin, direction, out hitInfo, Mathf.Infinity, -1);

    // The nearest collider ahead of the origin, on the active objects whose layer is in the mask.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
    {
      var d = direction.normalized;
      float nearest = maxDistance;
      bool hit = false;
      hitInfo = default;
      foreach (var c in Object.FindObjectsOfType<Collider>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
      {
        var fromCentre = origin - c.transform.position;
        float b = Vector3.Dot(fromCentre, d), disc = b * b - Vector3.Dot(fromCentre, fromCentre) + c.radius * c.radius;
        float t = disc < 0 ? -1 : -b - (float)Math.Sqrt(disc);
        if (t >= 0 && t <= nearest)
        {
          nearest = t;
          hit = true;
          hitInfo.point = origin + d * t;
        }
      }
      return hit;
    }
  }

  public class Renderer : Component
  {
    public Material material = new Material();
  }

  public class Material : Object
  {
    public Vector2 mainTextureOffset;
  }

  public class Animator : Behaviour
  {
    readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
    string state = "";

    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    public void Play(string stateName) => state = stateName;
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
  }

  public struct AnimatorStateInfo
  {
    internal string state;
    public bool IsName(string name) => state == name;
  }

  public class ParticleSystem : Component
  {
    public float duration = 5f;
    GameObject hitObject;

    // Alive while its object is active and its duration has not run out since it became active.
    public bool IsAlive() => gameObject.activeInHierarchy && PlayerLoop.now - gameObject.activeSince < duration;

    // For the host: its particles hit other; both objects' scripts are told, as in Unity.
    public void Collide(GameObject other)
    {
      hitObject = other;
      gameObject.SendMessage("OnParticleCollision", other);
      other.SendMessage("OnParticleCollision", gameObject);
      hitObject = null;
    }

    public int GetCollisionEvents(GameObject go, List<ParticleCollisionEvent> collisionEvents)
    {
      collisionEvents.Clear();
      if (go == hitObject) collisionEvents.Add(new ParticleCollisionEvent());
      return collisionEvents.Count;
    }
  }

  public struct ParticleCollisionEvent { }

  public class AudioClip : Object { }

  public class AudioSource : Behaviour
  {
    public readonly List<AudioClip> played = new List<AudioClip>();
    public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
  }

  public enum KeyCode { Space, Tab }

  public static class Input
  {
    internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyUp(KeyCode key) => up.Contains(key);

    // For the host: a key goes down, or comes up for the next frame's GetKeyUp.
    public static void Press(KeyCode key) => held.Add(key);

    public static void Release(KeyCode key)
    {
      if (held.Remove(key)) up.Add(key);
    }
  }

  public static class Cursor
  {
    public static bool visible = true;
  }

  public static class Debug
  {
    public static void Log(object message) => Console.WriteLine(message);
  }
}

namespace UnityEngine.UI
{
  public class Text : Component
  {
    public string text;
  }
}

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    public static string loadedScene;

    // The scene's objects go; loading a scene's content is the engine's and not done here.
    public static void LoadScene(string sceneName)
    {
      GameObject.all.Clear();
      loadedScene = sceneName;
    }
  }
}
