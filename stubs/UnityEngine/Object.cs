// A plain stand-in of the Unity engine for running the scripts here: objects, components and
// transforms, written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null and is false as a bool.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, original.transform.position, original.transform.rotation, null);
        }
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject clone = Clone(original, parent);
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localRotation = original.transform.localRotation;
            return clone;
        }
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return Instantiate(original, position, rotation, null);
        }
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject clone = Clone(original, parent);
            clone.transform.position = position;
            clone.transform.rotation = rotation.normalized;
            return clone;
        }

        // Copies the hierarchy with its components' field values; fields that point inside the
        // original hierarchy are pointed at the clone's own parts.
        static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject clone = Copy(original, parent, map);
            foreach (Component component in map.Values.OfType<Component>())
            {
                foreach (FieldInfo field in ScriptFields(component.GetType()))
                {
                    if (field.GetValue(component) is Object value && map.TryGetValue(value, out Object inside))
                    {
                        field.SetValue(component, inside);
                    }
                }
            }
            return clone;
        }
        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(original.name) { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.transform.parent = parent;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localRotation = original.transform.localRotation;
            clone.transform.localScale = original.transform.localScale;
            map[original] = clone;
            map[original.transform] = clone.transform;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)Activator.CreateInstance(component.GetType());
                // Every instance field is copied, public or private, unlike Unity, which copies
                // only serialized fields and leaves the rest at their initial values.
                foreach (FieldInfo field in ScriptFields(component.GetType()))
                {
                    field.SetValue(copy, field.GetValue(component));
                }
                clone.Attach(copy);
                map[component] = copy;
            }
            foreach (Transform child in original.transform.children.ToList())
            {
                Copy(child.gameObject, clone.transform, map);
            }
            return clone;
        }
        static IEnumerable<FieldInfo> ScriptFields(Type type)
        {
            for (; type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return field;
                }
            }
        }

        // Destroyed after that many seconds of game time, at the end of a frame.
        public static void Destroy(Object obj, float t = 0)
        {
            Engine.doomed.Add((obj, Time.time + t));
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            // Only components are searched here, so asking for GameObject gives an empty array,
            // unlike Unity, which returns the active GameObjects.
            return Engine.objects.ToList()
                .Where(o => includeInactive || o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool activeValue = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeValue; } }
        public bool activeInHierarchy { get { return activeValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } set { activeValue = value; } }
        public void SetActive(bool value) { activeValue = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }
        internal void Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
        }
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children.Where(c => c.gameObject.activeInHierarchy && found == null))
            {
                found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        public static GameObject Find(string name)
        {
            // The name is matched whole, unlike Unity, where a name containing slashes is read as
            // a path through the hierarchy.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        // Calls the method of that name, public or private, on every script of this object.
        public void SendMessage(string methodName, object value = null)
        {
            if (!Engine.Send(this, methodName, value))
            {
                // A missing receiver is only logged as a message here, while Unity reports it as
                // an error.
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;

        // Setting the parent keeps the local values.
        public Transform parent
        {
            get { return parentValue; }
            // Unity's parent setter instead keeps the world position and rotation and recomputes
            // the local ones.
            set
            {
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
            }
        }
        // A child's position is its parent's plus its local one.
        public Vector3 position
        {
            // The parent's rotation and scale are ignored here, unlike Unity, where a child's
            // local position is rotated and scaled by its parent before the parent's position is
            // added.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }
        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers);
        }
        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 0)
            {
                rotation = Quaternion.Euler(-Mathf.Asin(direction.y / direction.magnitude) * Mathf.Rad2Deg, Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg, 0);
            }
        }
    }
}
