// A plain stand-in for the Unity engine, which can't be had here and is not rebuilt: objects,
// components and scripts, with only the members that src/ calls and a host needs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public class Object
  {
    public string name;

    public static T Instantiate<T>(T original) where T : Object
    {
      var from = Source(original).transform;
      return Instantiate(original, from.position, from.rotation);
    }

    // The copy is shallow: its components share what their fields point at with the original's.
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
      var source = Source(original);
      var copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag, layer = source.layer };
      foreach (var c in source.components)
        ((Component)c.MemberwiseClone()).Attach(copy);
      copy.transform.position = position;
      copy.transform.rotation = rotation;
      copy.SetActive(source.activeSelf);
      return original is GameObject ? (T)(object)copy : (T)(object)copy.components[source.components.IndexOf(original as Component)];
    }

    static GameObject Source(Object original) => original as GameObject ?? ((Component)original).gameObject;

    public static void Destroy(Object obj, float t = 0f)
    {
      // Unity delays every destroy to the end of the frame, but here a destroy with no delay takes
      // the object or component out at once.
      if (t > 0) PlayerLoop.destroys.Add((obj, PlayerLoop.now + t));
      else if (obj is GameObject go) GameObject.all.Remove(go);
      else if (obj is Component c) c.gameObject.components.Remove(c);
    }

    // The active objects and their components of type T.
    public static T[] FindObjectsOfType<T>() where T : Object =>
      GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
  }

  public sealed class GameObject : Object
  {
    internal static readonly List<GameObject> all = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    internal double activeSince;
    public string tag = "Untagged";
    public int layer;

    public GameObject(string name = "GameObject") : this(name, true) { AddComponent<Transform>(); }

    internal GameObject(string name, bool active)
    {
      this.name = name;
      activeSelf = active;
      activeSince = PlayerLoop.now;
      all.Add(this);
    }

    public Transform transform => (Transform)components[0];
    public bool activeSelf { get; private set; }
    public bool activeInHierarchy => activeSelf;

    // Activating wakes the scripts that have not woken yet, as Unity calls Awake.
    public void SetActive(bool value)
    {
      // Only Awake is called here, whereas Unity also calls OnEnable and OnDisable when an object
      // is activated or deactivated.
      if (value && !activeSelf) activeSince = PlayerLoop.now;
      activeSelf = value;
      foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Wake();
    }

    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T();
      component.Attach(this);
      return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.activeSelf && g.tag == tag);

    public void SendMessage(string methodName, object value)
    {
      // A message that no script has is ignored here, whereas Unity's default logs an error.
      foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName, value);
    }
  }

  public class Component : Object
  {
    public GameObject gameObject { get; private set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal virtual void Attach(GameObject go)
    {
      gameObject = go;
      go.components.Add(this);
    }
  }

  public class Behaviour : Component { }

  public class MonoBehaviour : Behaviour
  {
    class Repeat { public string method; public double due; public float rate; }

    bool awake, started;
    List<Repeat> repeats;

    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
      repeats.Add(new Repeat { method = methodName, due = PlayerLoop.now + time, rate = repeatRate });

    public void CancelInvoke(string methodName) => repeats.RemoveAll(r => r.method == methodName);

    internal override void Attach(GameObject go)
    {
      awake = started = false;
      repeats = new List<Repeat>();
      base.Attach(go);
      Wake();
    }

    internal void Wake()
    {
      if (gameObject.activeSelf && !awake)
      {
        awake = true;
        Call("Awake");
      }
    }

    // Runs a message of the loop, with Start before the first one.
    internal void Run(string method)
    {
      if (!started)
      {
        started = true;
        Call("Start");
      }
      Call(method);
    }

    internal void RunRepeats()
    {
      foreach (var r in repeats.Where(r => r.due <= PlayerLoop.now + PlayerLoop.Epsilon).ToList())
      {
        r.due += r.rate;
        if (repeats.Contains(r)) Call(r.method);
      }
    }

    // Unity calls its messages by name, whatever their access.
    internal void Call(string method, object arg = null)
    {
      var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      // An exception thrown by a message reaches the caller here, whereas Unity logs it and goes
      // on with the frame.
      m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
    }
  }

  public class Transform : Component
  {
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    Vector3 facing = new Vector3(0, 0, 1);
    public Vector3 forward { get => facing; set => facing = value.normalized; }
  }
}
