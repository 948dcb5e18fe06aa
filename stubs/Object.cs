// A plain stand-in for the game engine, not the engine itself: its objects and components, with
// only the members that the scripts in src/ call and the host's few calls (new GameObject,
// AddComponent, Transform.parent).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // False when null or destroyed, as in `if (env)` and `if (!target[i])`.
        public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) { Destroy(obj, 0); }

        public static void Destroy(Object obj, float t) { Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Engine.clock + t)); }

        /// <summary>
        /// Only a GameObject is accepted here, and a component throws an InvalidCastException.
        /// Unity also takes a component and keeps its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keptOnLoad = true; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Clone copies the object's own components but not its child objects, unlike Unity's
            // Instantiate, which copies the whole hierarchy.
            return ((GameObject)original).Clone(position, rotation);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform ownTransform;
        bool activeSelf = true;
        internal bool keptOnLoad;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            Engine.objects.Add(this);
        }

        public Transform transform { get { return ownTransform; } }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        // Activating wakes this object and its active children; an object already active is left as it is.
        public void SetActive(bool value)
        {
            // Switching an object off sends no OnDisable in this stub, unlike Unity.
            if (value == activeSelf) return;
            activeSelf = value;
            if (activeInHierarchy) Engine.Activate(this);
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.owner = this;
            components.Add(component);
            Behaviour behaviour = component as Behaviour;
            if (behaviour != null && activeInHierarchy) Engine.Wake(behaviour);
            return component;
        }

        // Calls every method of that name on this object's behaviours.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) received |= Engine.Send(behaviour, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver) throw new MissingMethodException(name, methodName);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.tag = tag;
            copy.activeSelf = false;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => !(c is Transform))) copy.components.Add(component.CopyTo(copy));
            copy.SetActive(activeSelf);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

        internal virtual Component CopyTo(GameObject copy)
        {
            Component component = (Component)MemberwiseClone();
            component.owner = copy;
            return component;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                // Disabling sends no OnDisable here, unlike Unity, which sends it when the
                // behaviour was enabled on an active object.
                if (value == isEnabled) return;
                isEnabled = value;
                if (value && awoken && gameObject.activeInHierarchy) Engine.Send(this, "OnEnable");
            }
        }

        internal override Component CopyTo(GameObject copy)
        {
            Behaviour behaviour = (Behaviour)base.CopyTo(copy);
            behaviour.awoken = behaviour.started = false;
            return behaviour;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // Calls the named method, private ones too, after that many seconds of scaled time.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Engine.clock + time });
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    // Positions are kept per object: a child does not move with its parent.
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 eulerAngles { get { return rotation.ToEuler(); } set { rotation = Quaternion.FromEuler(value); } }
        public Vector3 forward { get { return new Vector3(2 * (rotation.x * rotation.z + rotation.w * rotation.y), 2 * (rotation.y * rotation.z - rotation.w * rotation.x), 1 - 2 * (rotation.x * rotation.x + rotation.y * rotation.y)); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        // Turns the forward axis (+z) toward the point, with no roll.
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = (worldPosition - position).normalized;
            double toDegrees = 180 / Math.PI;
            eulerAngles = new Vector3((float)(-Math.Asin(direction.y) * toDegrees), (float)(Math.Atan2(direction.x, direction.z) * toDegrees), 0);
        }
    }
}
