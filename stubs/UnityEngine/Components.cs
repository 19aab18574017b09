// A plain stand-in of the Unity engine for running the scripts here: the built-in components they
// use. Nothing is drawn; a Renderer makes its object a box for the plain physics in Engine.cs.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1;
    }

    public class Canvas : Behaviour { }

    // Looks straight down, one screen pixel to one world unit, the screen's centre over the camera.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Ray(new Vector3(eye.x + position.x - Screen.width / 2f, eye.y, eye.z + position.y - Screen.height / 2f), new Vector3(0, -1, 0));
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(position.x - eye.x + Screen.width / 2f, position.z - eye.z + Screen.height / 2f, eye.y - position.y);
        }
    }

    // Stands in for the clips: a trigger sends the animation event that the host gave its clip.
    public class Animator : Behaviour
    {
        public Dictionary<string, string> events = new Dictionary<string, string>();
        public void SetTrigger(string name)
        {
            if (events.TryGetValue(name, out string method))
            {
                gameObject.SendMessage(method);
            }
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Transform transform;
        public float distance;
    }
}
