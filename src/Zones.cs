/*
 * Marks lots by contact: when a lot collides with this zone, it gets petroler, carboner or both
 * set to match the zone's flags. The flags are only ever set to true here, never cleared.
 */
using UnityEngine;

public class Zones : MonoBehaviour
{
    public bool petroler;
    public bool carboner;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// OnCollisionEnter fires only when at least one of the two colliding objects has a Rigidbody.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.GetComponent<Vacant>())
        {
            if (petroler)
            {
                collision.gameObject.GetComponent<Vacant>().petroler = true;
            }
            if (carboner)
            {
                collision.gameObject.GetComponent<Vacant>().carboner = true;
            }
        }
        
    }
}
