// A plain stand-in for the Unity engine: its vector types, Mathf and Random.
using System;

namespace UnityEngine
{
  public struct Vector3
  {
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 zero => new Vector3(0, 0, 0);
    public float magnitude => (float)Math.Sqrt(Dot(this, this));
    /// <summary>
    /// Here a vector becomes zero only when its magnitude is exactly 0, whereas Unity's normalized
    /// also gives zero for magnitudes below 1e-5.
    /// </summary>
    public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
  }

  public struct Vector2
  {
    public float x, y;

    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }
  }

  public struct Quaternion
  {
    public float x, y, z, w;
    public static Quaternion identity => new Quaternion { w = 1 };
  }

  public static class Mathf
  {
    public const float Infinity = float.PositiveInfinity;
    public static float Floor(float f) => (float)System.Math.Floor(f);
  }

  public static class Random
  {
    static readonly System.Random random = new System.Random();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
  }
}
