/*
 * Moves a cart around a looping chain of waypoints, turning to face each target, at a speed read
 * from another object's x scale. After the last waypoint the cart jumps back to the first, sets
 * Carrito.modooro to 1 for that frame and adds Carrito.cantoro to fundidora.minerales. On every
 * other frame modooro is reset to 0.
 */
using UnityEngine;

public class Path : MonoBehaviour
{
    public Transform[] path;
    public float spd;
    public float rachdist = 1f;
    public int currentpoint = 0;

    public Fundidora fundidora;
    public Gamecontroller Gamecontroller;

    public GameObject speedcube;
    public Carrito Carrito;

    
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The speed cube's x scale is the travel speed, so resizing that cube changes the cart's
        // pace.
        spd = speedcube.transform.localScale.x;
        transform.LookAt(path[currentpoint].position);

        // Distance is measured before the move, so the waypoint advances on the frame after the
        // cart comes within rachdist.
        float dist = Vector3.Distance(path[currentpoint].position, transform.position);

        transform.position = Vector3.MoveTowards(transform.position, path[currentpoint].position, Time.deltaTime * spd);

        if (dist <= rachdist)
        {
            currentpoint++;
        }
        if (currentpoint >= path.Length)
        {
            currentpoint = 0;
            Carrito.modooro = 1;
            fundidora.minerales += Carrito.cantoro;
            // The cart teleports to the first waypoint rather than travelling there, so each lap
            // restarts at once.
            transform.position = path[currentpoint].position;
        }
        
        else
        {
            Carrito.modooro = 0;
        }
        
    }
    public void OnDrawGizmos()
    {
        if (path.Length > 0)
        {
            

            for (int i = 0; i < path.Length; i++)
            {
                if (path[i] != null)
                {

                    // Each sphere's radius is rachdist, which shows how close the cart must come
                    // to count as arrived.
                    Gizmos.DrawSphere(path[i].position, rachdist);
                }

            }
        }
        
    }
}
