// Stand-in for the Unity engine: its value types and static services, only the members that the
// game's scripts, play/ and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        // Degrees between the two directions, 0 to 180.
        public static float Angle(Vector3 from, Vector3 to)
        {
            float d = from.magnitude * to.magnitude;
            return d == 0 ? 0 : MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y + from.z * to.z) / d, -1, 1)) * 180 / MathF.PI;
        }
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public record struct Vector2(float x, float y);

    public record struct Color(float r, float g, float b, float a);

    public struct Quaternion
    {
        internal Vector3 euler;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { euler = euler };
    }

    public static class Mathf
    {
        public static float Sin(float f) => MathF.Sin(f);
    }

    public static class Time
    {
        public static float time, deltaTime, unscaledDeltaTime, timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        // No browser here: the address is printed instead.
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Resources
    {
        internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static Object Load(string path) => assets.GetValueOrDefault(path);
    }

    /// <summary>
    /// Kept in a key=value file outside the repo, written by Save, so values survive a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs.txt");
        static readonly Dictionary<string, int> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
