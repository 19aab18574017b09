// A plain stand-in of the Unity engine for running the scripts here: the frame loop that the host
// calls, input, time, the screen and a plain physics of boxes. Not the engine: nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> doomed = new List<(Object, float)>();
        internal static string pending;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static List<MonoBehaviour> pointerPressed = new List<MonoBehaviour>();
        static GameObject hovered, pressed;
        static bool buttonWas;

        /// <summary>The active scene's name.</summary>
        public static string scene;
        /// <summary>Builds what a scene holds; the host sets it.</summary>
        public static Action<string> build;
        /// <summary>Set once the game asks to quit.</summary>
        public static bool quit;

        /// <summary>Takes an object out of the scene, as a prefab asset stands outside it.</summary>
        public static GameObject Prefab(GameObject asset)
        {
            objects.Remove(asset);
            foreach (Transform child in asset.transform.children)
            {
                Prefab(child.gameObject);
            }
            return asset;
        }

        /// <summary>Destroys every object of the scene and builds the named one.</summary>
        public static void Load(string name)
        {
            objects.ToList().ForEach(Kill);
            started.Clear();
            touching.Clear();
            pointerPressed.Clear();
            hovered = pressed = null;
            pending = null;
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            Input.mouseButton = buttonWas = false;
            scene = name;
            build?.Invoke(name);
        }

        /// <summary>One frame: Start, Update, the pointer and physics messages, then time advances.</summary>
        public static void Frame()
        {
            Input.down = Input.mouseButton && !buttonWas;
            Input.up = !Input.mouseButton && buttonWas;
            buttonWas = Input.mouseButton;
            List<MonoBehaviour> scripts = Scripts().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => Live(s) && started.Add(s)))
            {
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(Live))
            {
                Call(script, "Update");
            }
            Pointer();
            Collisions();
            Time.time += Time.deltaTime;
            foreach (var (obj, time) in doomed.Where(d => d.time <= Time.time).ToList())
            {
                doomed.Remove((obj, time));
                if (obj is GameObject gameObject)
                {
                    Kill(gameObject);
                }
                else
                {
                    obj.destroyed = true;
                }
            }
            if (pending != null)
            {
                Load(pending);
            }
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());
        }
        static bool Live(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }
        static void Kill(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform.children.ToList())
            {
                Kill(child.gameObject);
            }
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
            gameObject.transform.parent = null;
            objects.Remove(gameObject);
        }

        // Calls a method by name, public or private; an exception is printed and play goes on.
        internal static bool Call(MonoBehaviour script, string name, object argument = null)
        {
            var key = (script.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                methods[key] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(script.GetType().Name + "." + name + ": " + e.InnerException);
            }
            return true;
        }
        // True when some script of the object has the method.
        internal static bool Send(GameObject gameObject, string name, object argument = null)
        {
            bool received = false;
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                received |= Call(script, name, argument);
            }
            return received;
        }

        // An object with a Renderer is a box: its position plus or minus half its scale.
        internal static List<GameObject> Boxes()
        {
            return objects.Where(o => o.activeInHierarchy && o.GetComponent<Renderer>() != null).ToList();
        }
        static bool Overlap(GameObject a, GameObject b)
        {
            Vector3 gap = a.transform.position - b.transform.position;
            Vector3 reach = (Abs(a.transform.localScale) + Abs(b.transform.localScale)) * 0.5f;
            return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
        }
        internal static Vector3 Abs(Vector3 v)
        {
            return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
        }

        /// <summary>
        /// OnMouseOver, OnMouseDown and the rest go to the nearest box with a Renderer under the
        /// pointer, found by a ray through every layer; Unity sends them to objects with a
        /// Collider.
        /// </summary>
        static void Pointer()
        {
            Camera camera = Camera.main;
            GameObject over = null;
            if (camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, Mathf.Infinity))
            {
                over = hit.transform.gameObject;
            }
            if (hovered && hovered != over)
            {
                Send(hovered, "OnMouseExit");
            }
            hovered = over;
            if (over)
            {
                Send(over, "OnMouseOver");
            }
            if (Input.down && over)
            {
                pressed = over;
                Send(over, "OnMouseDown");
            }
            if (Input.up && pressed)
            {
                Send(pressed, "OnMouseUp");
                pressed = null;
            }
            // UI handlers, in screen pixels: the one pressed is the one that hears the release.
            if (Input.down)
            {
                pointerPressed = Scripts().Where(s => s is IPointerDownHandler && OnScreenBox(s.transform)).ToList();
                pointerPressed.ForEach(s => ((IPointerDownHandler)s).OnPointerDown(new PointerEventData()));
            }
            if (Input.up)
            {
                pointerPressed.OfType<IPointerUpHandler>().ToList().ForEach(s => s.OnPointerUp(new PointerEventData()));
                pointerPressed.Clear();
            }
        }
        static bool OnScreenBox(Transform box)
        {
            Vector3 gap = Abs(Input.mousePosition - box.position);
            Vector3 half = Abs(box.localScale) * 0.5f;
            return gap.x <= half.x && gap.y <= half.y;
        }

        /// <summary>
        /// Any two active boxes with a Renderer that overlap get OnCollisionEnter and
        /// OnCollisionStay here, with no Collider or Rigidbody needed as in Unity, and the
        /// Collision passed carries only the other object.
        /// </summary>
        static void Collisions()
        {
            List<GameObject> boxes = Boxes();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (Overlap(boxes[i], boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            foreach (var (a, b) in now)
            {
                if (!touching.Contains((a, b)))
                {
                    Send(a, "OnCollisionEnter", new Collision { gameObject = b });
                    Send(b, "OnCollisionEnter", new Collision { gameObject = a });
                }
                Send(a, "OnCollisionStay", new Collision { gameObject = b });
                Send(b, "OnCollisionStay", new Collision { gameObject = a });
            }
            touching = now;
        }
    }

    public static class Physics
    {
        // The nearest box on the mask's layers that the ray enters within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = ~0)
        {
            // Renderer boxes stand in for Colliders here, and the default mask covers every layer,
            // while Unity's default leaves out the Ignore Raycast layer.
            hitInfo = default;
            bool found = false;
            foreach (GameObject box in Engine.Boxes().Where(b => (layerMask & 1 << b.layer) != 0))
            {
                Vector3 centre = box.transform.position;
                Vector3 half = Engine.Abs(box.transform.localScale) * 0.5f;
                float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
                for (int axis = 0; axis < 3; axis++)
                {
                    float origin = ray.origin[axis], direction = ray.direction[axis];
                    float low = centre[axis] - half[axis], high = centre[axis] + half[axis];
                    if (direction == 0)
                    {
                        if (origin < low || origin > high)
                        {
                            leave = float.NegativeInfinity;
                        }
                        continue;
                    }
                    float a = (low - origin) / direction, b = (high - origin) / direction;
                    enter = Math.Max(enter, Math.Min(a, b));
                    leave = Math.Min(leave, Math.Max(a, b));
                }
                if (enter >= 0 && enter <= leave && enter <= maxDistance && (!found || enter < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { transform = box.transform, distance = enter };
                    found = true;
                }
            }
            return found;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/30 of a second per frame, where Unity measures each frame's real duration.
        /// </summary>
        public static readonly float deltaTime = 1f / 30f;
        public static float time;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 800;
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Input
    {
        /// <summary>
        /// A settable field that the host writes, where Unity's is read-only and follows the real
        /// pointer; it starts at the centre of the default 800 by 800 screen.
        /// </summary>
        public static Vector3 mousePosition = new Vector3(400, 400, 0);
        /// <summary>Whether the left button is held; the host sets it.</summary>
        public static bool mouseButton;
        internal static bool down, up;
        /// <summary>
        /// Only Mouse0 answers here; every other key always gives false, unlike Unity.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && down; }
        /// <summary>
        /// Only button 0 can be down here.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
    }

    public static class Application
    {
        /// <summary>
        /// Only sets the flag that the host loop reads, where Unity closes the player.
        /// </summary>
        public static void Quit() { Engine.quit = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        /// <summary>
        /// DrawLine draws nothing here, where Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    // Editor drawing: nothing here.
    public static class Gizmos
    {
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
}
