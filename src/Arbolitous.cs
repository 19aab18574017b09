/*
 * Regrows a felled tree. While its scale is not the full 2, it grows in small steps every few
 * frames. Near full size it snaps back to 2 and adds one to the shared tree count.
 */
using UnityEngine;

public class Arbolitous : MonoBehaviour
{
    public Gamecontroller Gc;
    public float mitime;
    public int reforestacion = 1;
    public float ts = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        Gc = GameObject.FindWithTag("Gamecontroller").GetComponent<Gamecontroller>();
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localScale != new Vector3(2f, 2f, 2f))
        {
            Isdead();
        }
        if (ts < 2f && ts > 1.8f)
        {
            Isusefull();
        }
    }
    void Isdead()
    {
        // Adds 0.5 per frame, so with reforestacion at 1 a growth step fires every third frame
        // (0.5, 1.0, 1.5).
        mitime += 0.5f;
        if (mitime > reforestacion)
        {
            transform.localScale = new Vector3(ts, ts, ts);
            if (ts< 2f)
            {
                ts += 0.005f;
            }
            mitime = 0;
        }
    }
    void Isusefull()
    {
        Gc.numberoftrees++;
        transform.localScale = new Vector3(2f, 2f, 2f);
        ts = 0.5f;

    }
    
}
