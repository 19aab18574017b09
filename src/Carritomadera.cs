/*
 * Loops a wood cart along the path points. It loads wood from the Lumberjack once per lap and adds
 * it to Gamecontroller.wood when it returns to the first point. path needs at least one entry.
 */
using UnityEngine;

public class Carritomadera : MonoBehaviour
{
    public Transform[] path;
    public Fundidora fundidora;
    public Lumberjack lumberjack;
    public Gamecontroller Gamecontroller;
    public float spd = 6;
    public float rachdist = 1;
    public int currentpoint;
    public int woodinbacksit;
    public int backsitsize = 100;
    public bool conmadera;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // conmadera is true only on the frame after a lap ends, so loading happens once per lap,
        // and a lap that starts when the lumber camp is empty runs empty. The load is min(wood,
        // backsitsize): 250 wood loads 100 and leaves 150.
        if(conmadera & lumberjack.wood > 0)
        {
            if (lumberjack.wood < backsitsize)
            {
                woodinbacksit = lumberjack.wood;
                lumberjack.wood -= woodinbacksit;
            }
            else
            {
                woodinbacksit = backsitsize;
                lumberjack.wood -= woodinbacksit;
            }
            
        }
        transform.LookAt(path[currentpoint].position);
        float dist = Vector3.Distance(path[currentpoint].position,transform.position);
        transform.position = Vector3.MoveTowards(transform.position, path[currentpoint].position, Time.deltaTime * spd);
        // Distance is measured before this frame's step.
        if (dist <= rachdist)
        {
            currentpoint++;
        }
        if (currentpoint >= path.Length)
        {
            conmadera = true;
            currentpoint = 0;
            // Jumps back to the first point instead of driving there.
            transform.position = path[currentpoint].position;
            Gamecontroller.wood += woodinbacksit;
            woodinbacksit = 0;
        }
        else
        {
            conmadera = false;
        }
    }
    public void OnDrawGizmos()
    {
        if(path.Length > 0)
        {
            for(int i = 0; i < path.Length; i++)
            {
                if(path[i] != null)
                {
                    Gizmos.DrawSphere(path[i].position, rachdist);
                }
            }
        }
    }
}
