using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's world is static: tests run one at a time, and each leaves an empty world behind
// for the next one's fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
  public void Dispose() => PlayerLoop.Reset();

  // An object as the scene holds it: its fields set as the inspector does before Awake.
  protected static T Add<T>(string tag = "Untagged", Vector3 position = default, Action<T> set = null) where T : Component, new()
  {
    var go = new GameObject(typeof(T).Name) { tag = tag };
    go.transform.position = position;
    go.SetActive(false);
    var component = go.GetComponent<T>() ?? go.AddComponent<T>();
    set?.Invoke(component);
    go.SetActive(true);
    return component;
  }

  protected static T[] Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>();

  protected static int Count<T>() where T : UnityEngine.Object => Find<T>().Length;

  // The effects that the scripts spawned, apart from the templates they copy.
  protected static ParticleSystem[] Spawned() => Find<ParticleSystem>().Where(p => p.gameObject.name.EndsWith("(Clone)")).ToArray();

  protected static void Touch(Component by, Component what) => what.gameObject.SendMessage("OnTriggerEnter", by.gameObject.AddComponent<Collider>());
}
