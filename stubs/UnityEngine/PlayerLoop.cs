// A plain stand-in for the Unity engine: the player loop that calls the scripts as Unity does, and
// Time. Not Unity; no physics, rendering, sound or animation runs here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public static class Time
  {
    public static float time => (float)PlayerLoop.now;
    public static float deltaTime { get; internal set; }
    public static float fixedTime { get; internal set; }
    public static float fixedDeltaTime = 0.02f;
    public static float timeScale = 1f;
  }

  public static class PlayerLoop
  {
    internal const double Epsilon = 1e-9;
    internal static double now;
    internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
    static int fixedSteps;

    // For the host: runs frames of 0.02 s of game time, fixed steps of Time.fixedDeltaTime, scaled by Time.timeScale.
    public static void Run(int frames = 1)
    {
      for (int i = 0; i < frames; i++)
      {
        Time.deltaTime = 0.02f * Time.timeScale;
        now += 0.02 * Time.timeScale;
        while ((fixedSteps + 1) * (double)Time.fixedDeltaTime <= now + Epsilon)
        {
          Time.fixedTime = (float)(++fixedSteps * (double)Time.fixedDeltaTime);
          Each(s => s.Run("FixedUpdate"));
        }
        Each(s => s.RunRepeats());
        Each(s => s.Run("Update"));
        foreach (var d in destroys.Where(d => d.due <= now + Epsilon).ToList())
        {
          destroys.Remove(d);
          Object.Destroy(d.obj);
        }
        Input.up.Clear();
      }
    }

    static void Each(Action<MonoBehaviour> call)
    {
      foreach (var go in GameObject.all.ToList())
        foreach (var script in go.components.OfType<MonoBehaviour>().ToList())
          if (go.activeSelf && GameObject.all.Contains(go) && go.components.Contains(script)) call(script);
    }

    // For tests: an empty world at time 0.
    public static void Reset()
    {
      GameObject.all.Clear();
      destroys.Clear();
      Input.held.Clear();
      Input.up.Clear();
      now = fixedSteps = 0;
      Time.fixedTime = Time.deltaTime = 0;
      Time.timeScale = 1;
      Time.fixedDeltaTime = 0.02f;
      Cursor.visible = true;
      SceneManagement.SceneManager.loadedScene = null;
    }
  }
}
