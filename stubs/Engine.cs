// A plain stand-in for the game engine's player loop, not the engine itself. The host runs one
// frame with Engine.Step(seconds); the rest is what the engine does on its own: messages, Invoke
// and Destroy.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        // Scaled seconds since the program started.
        internal static float clock;

        // One frame: Start where not yet run, Update, due Invokes, LateUpdate, then due Destroys.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (Behaviour behaviour in Running())
            {
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (Behaviour behaviour in Running()) if (behaviour.started && Runs(behaviour)) Send(behaviour, "Update");
            // Unity's player loop has no single queue like this one.
            foreach (Call call in invokes.Where(c => c.due <= clock).ToArray()) if (invokes.Remove(call)) Send(call.target, call.method);
            foreach (Behaviour behaviour in Running()) if (behaviour.started && Runs(behaviour)) Send(behaviour, "LateUpdate");
            foreach (KeyValuePair<Object, float> destroy in destroys.Where(d => d.Value <= clock).ToArray())
            {
                destroys.Remove(destroy);
                DestroyNow(destroy.Key);
            }
        }

        static Behaviour[] Running()
        {
            return objects.SelectMany(o => o.components.OfType<Behaviour>()).Where(Runs).ToArray();
        }

        static bool Runs(Behaviour behaviour)
        {
            return behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Activate(GameObject gameObject)
        {
            foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().ToArray()) Wake(behaviour);
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeInHierarchy) Activate(child.gameObject);
            }
        }

        // Awake once, on the first activation; OnEnable on each one while enabled.
        internal static void Wake(Behaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.enabled) Send(behaviour, "OnEnable");
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Transform child in gameObject.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component component in gameObject.components.ToArray()) DestroyNow(component);
                gameObject.destroyed = true;
                gameObject.transform.parent = null;
                objects.Remove(gameObject);
                return;
            }
            Component destroyed = (Component)obj;
            Behaviour behaviour = destroyed as Behaviour;
            // An enabled behaviour gets only OnDestroy here, unlike Unity, which sends OnDisable
            // first when the behaviour is enabled on an active object.
            if (behaviour != null && behaviour.awoken) Send(behaviour, "OnDestroy");
            destroyed.destroyed = true;
            destroyed.gameObject.components.Remove(destroyed);
            invokes.RemoveAll(c => c.target == destroyed);
        }

        // Calls the named method, private ones too, if the behaviour has it.
        internal static bool Send(Behaviour behaviour, string methodName, object value = null)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }
    }
}
