/*
 * Drives an object around a closed loop of waypoints at the fixed speed spd, facing the next point
 * and wrapping to the first after the last. Unlike the cart mover in Path, it changes no game
 * resources.
 */
using UnityEngine;

public class Paths : MonoBehaviour
{
    public Transform[] path;
    public float spd;
    public float rachdist = 1f;
    public int currentpoint = 0;

    public Fundidora fundidora;
    public Gamecontroller Gamecontroller;

    

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(path[currentpoint].position);

        float dist = Vector3.Distance(path[currentpoint].position, transform.position);

        // MoveTowards never overshoots, so a step longer than the remaining distance lands exactly
        // on the waypoint.
        transform.position = Vector3.MoveTowards(transform.position, path[currentpoint].position, Time.deltaTime * spd);

        // Arrival is judged on the distance measured before this frame's move, with rachdist as
        // the tolerance.
        if (dist <= rachdist)
        {
            currentpoint++;
        }
        if (currentpoint >= path.Length)
        {
            currentpoint = 0;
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

                    // The last point links back to the first so the drawn path closes as a loop.
                    // Debug.DrawLine lines appear only in the Scene view.
                    if (i != path.Length - 1)
                    {
                        Debug.DrawLine(path[i].transform.position, path[i + 1].transform.position);
                    }
                    else
                    {
                        Debug.DrawLine(path[i].transform.position, path[0].transform.position);
                    }
                    Gizmos.DrawSphere(path[i].position, rachdist);
                }

            }
        }

    }
}
