/*
 * Drives the top-down camera. It edge-scrolls at height 80 inside clamped limits. While
 * Mousecontroller's selctedobj is one of the known buildings, it glides toward that building's
 * viewpoint and looks at its aim object. The selection check runs after the scroll step, so a
 * selection overrides the scroll position.
 */
using UnityEngine;

public class Camarascrit : MonoBehaviour
{
    public Mousecontroller mousecontroller;
    /// <summary>
    /// hm..hM clamp world x, and wm..wM clamp world z, which movementy feeds.
    /// </summary>
    public int hm = -37;
    public int hM = 96;
    public int wm = 29;
    public int wM = 53;
    public GameObject fpoint;
    public GameObject fpoint1;
    public GameObject fpoint2;
    public GameObject lpoint;
    public GameObject lpoint1;
    public GameObject npoint;
    public GameObject npoint1;
    public GameObject bpoint;
    public GameObject bpoint1;

    public bool canmove = true;
    public int spd = 5;
    public int border;
    float movementx;
    float movementy;
    Quaternion inicialrot;
    // Start is called before the first frame update
    void Start()
    {
        inicialrot = transform.rotation;
        Screen.SetResolution(800, 800, true);
    }

    // Update is called once per frame
    void Update()
    {


        // Clamping before the position is written keeps the shown camera inside the limits. The
        // edge steps below can push the stored value 2 past them until the next frame.
        movementx = Mathf.Clamp(movementx, hm, hM);
        movementy = Mathf.Clamp(movementy, wm, wM);
        if (canmove)
        {
            transform.position = new Vector3(movementx, 80, movementy);
            // Each frame the pointer is within border pixels of an edge moves the camera 2 units,
            // not scaled by frame time.
            if (Input.mousePosition.x < border)
            {
                movementx -= 2;
            }
            if (Input.mousePosition.x > Screen.width - border)
            {

                movementx += 2;
            }
            if (Input.mousePosition.y < border)
            {
                movementy -= 2;
            }
            if (Input.mousePosition.y > Screen.height - border)
            {
                movementy += 2;
            }
        }
        // MoveTowards covers at most spd units per second. The mine reuses fpoint as its position
        // but aims at fpoint2.
        if (mousecontroller.selctedobj == mousecontroller.fundidoraobj)
        {
            transform.position = Vector3.MoveTowards(transform.position, fpoint.transform.position, Time.deltaTime * spd);
            transform.LookAt(fpoint1.transform);
            canmove = false;
        }
        else if (mousecontroller.selctedobj == mousecontroller.minaobj)
        {
            transform.position = Vector3.MoveTowards(transform.position, fpoint.transform.position, Time.deltaTime * spd);
            transform.LookAt(fpoint2.transform);
            canmove = false;
        }
        else if (mousecontroller.selctedobj == mousecontroller.lumberjackobj)
        {
            transform.position = Vector3.MoveTowards(transform.position, lpoint.transform.position, Time.deltaTime * spd);
            transform.LookAt(lpoint1.transform);
            canmove = false;
        }
        else if (mousecontroller.selctedobj == mousecontroller.plataformadelanzamiento)
        {
            transform.position = Vector3.MoveTowards(transform.position, npoint.transform.position, Time.deltaTime * spd);
            transform.LookAt(npoint1.transform);
            canmove = false;
        }
        else if (mousecontroller.selctedobj == mousecontroller.bunker)
        {
            transform.position = Vector3.MoveTowards(transform.position, bpoint.transform.position, Time.deltaTime * spd);
            transform.LookAt(bpoint1.transform);
            canmove = false;
        }
        else
        {
            // On deselect, the next frame snaps back to the stored scroll position rather than
            // gliding there.
            canmove = true;
            transform.rotation = inicialrot;
        }
    }
    
}
