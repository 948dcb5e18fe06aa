// A plain stand-in for the game engine's static services, not the engine itself: time, saved
// preferences, scenes, the debug lines and the ray test, with only the members that the scripts in
// src/ call and the host's few calls (PlayerPrefs.SetString, SetInt, DeleteAll; Application.LoadLevel).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        // The frame's seconds times timeScale; Engine.Step sets it.
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static string GetString(string key) { return values.TryGetValue(key, out object value) && value is string ? (string)value : ""; }
        public static int GetInt(string key) { return values.TryGetValue(key, out object value) && value is int ? (int)value : 0; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = "";
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        // No scene is read: the level's name is set and every object not kept by DontDestroyOnLoad
        // is destroyed; the host then makes the new level's objects.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            foreach (GameObject gameObject in Engine.objects.ToArray())
            {
                if (!gameObject.transform.root.gameObject.keptOnLoad) Engine.DestroyNow(gameObject);
            }
        }
    }

    // Draws nothing.
    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        // The nearest sphere of an active Collider that the ray enters within maxDistance; one that
        // holds the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 unit = direction.normalized;
            float nearest = maxDistance;
            foreach (Collider collider in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                Vector3 fromCentre = origin - collider.transform.position;
                float along = Vector3.Dot(fromCentre, unit);
                float outside = Vector3.Dot(fromCentre, fromCentre) - collider.radius * collider.radius;
                float discriminant = along * along - outside;
                if (outside <= 0 || discriminant < 0) continue;
                float distance = -along - (float)System.Math.Sqrt(discriminant);
                if (distance < 0 || distance > nearest) continue;
                nearest = distance;
                hitInfo.collider = collider;
                hitInfo.point = origin + new Vector3(unit.x * distance, unit.y * distance, unit.z * distance);
            }
            return hitInfo.collider != null;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    // The host delivers a hit with SendMessage("OnCollisionEnter", new Collision(other, point)).
    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;

        public Collision(GameObject other, Vector3 point)
        {
            gameObject = other;
            contacts = new[] { new ContactPoint { point = point } };
        }
    }
}
