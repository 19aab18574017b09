/*
 * Extracts ore into the shared world totals. On every frame that inexplotado is positive, it moves
 * spd/slow from inexplotado to mineral. While working it also takes a further 0.01 from
 * inexplotado each second.
 */
using UnityEngine;

public class Mine : MonoBehaviour
{
    WorldController WC;
    public Vacant owner;
    public float spd = 1;
    public float slow;
    public int wow;
    public bool working = true;
    float mitime;
    // Use this for initialization
    void Start()
    {
        WC = FindObjectOfType<WorldController>();

    }

    // Update is called once per frame
    void Update()
    {
        if (working)
        {
            mitime += Time.deltaTime;
            if (mitime > 1)
            {
                mitime -= 1;
                WC.inexplotado -= .01f;
            }
            
           
        }
        if (owner)
        {
            if (!owner.carboner)
            {
                // wow becomes 2 when the owning lot is not marked as a coal zone.
                wow = 2;
            }
        }
        if (WC.inexplotado > 0)
        {
            // The check only guards the start of the step, so with spd 1 and slow 100, 0.01 moves
            // per frame and the total can end slightly below zero.
            WC.inexplotado -= spd / slow;
            WC.mineral += spd / slow;
        }
        

    }

}
