/*
 * A building lot that is visible only during placement mode: free lots light up unless hovered,
 * and occupied lots show red. Hovering a free lot makes it WorldController.vacantobj, and the
 * world snaps the ghost building onto that lot. Clicking then assigns the ghost to the lot and
 * gives a Mine its owner. It finishes the placement through Buying and leaves placement mode.
 */
using UnityEngine;

public class Vacant : MonoBehaviour
{
    public WorldController WC;
    
    bool ocupated;
    public GameObject assigned;

    public bool activo;
    public bool winder;
    public bool petroler;
    public bool carboner;



    // Use this for initialization
    void Start()
    {
        WC = FindObjectOfType<WorldController>();
        GetComponent<Renderer>().material.color = Color.green;


    }

    // Update is called once per frame
    void Update()
    {

        GetComponent<MeshRenderer>().enabled = activo;

        // Once a building is assigned, the lot stays occupied; no code here resets ocupated.
        if (assigned)
        {

            ocupated = true;

        }

        if (WC.buyermod)
        {


            if (!ocupated)
            {
                // The hovered lot hides its own marker, as WorldController also does by clearing
                // activo on it.
                if (WC.vacantobj != gameObject)
                {
                    activo = true;
                }
                else
                {
                    activo = false;
                }


            }
            else
            {
                activo = true;
                GetComponent<Renderer>().material.color = Color.red;

            }

        }
        else
        {
            activo = false;
        }


        // All four conditions must hold, so a click on any other lot, or with no ghost, does
        // nothing here.
        if (!ocupated && Input.GetMouseButtonDown(0) && WC.vacantobj == gameObject && WC.ghostobj)
        {

            if (WC.ghostobj.GetComponent<Mine>())
            {
                WC.ghostobj.GetComponent<Mine>().owner = this;
            }

            assigned = WC.ghostobj;

            // Buying with false moves the ghost onto this lot and drops the world's reference to
            // it, leaving it in the scene as a placed building.
            WC.Buying(gameObject, false);
            WC.buyermod = false;

            

            


            WC.vacantobj = null;

        }

    }
    void OnMouseOver()
    {
        if (!ocupated)
        {
            WC.vacantobj = gameObject;
        }

    }
    void OnMouseExit()
    {
        if (WC.vacantobj == gameObject)
        {
            WC.vacantobj = null;
        }
    }

    void OnDrawGizmos()
    {
        // The cube shows the lot's footprint in the editor.
        Gizmos.DrawCube(transform.position, gameObject.transform.localScale);
    }

}
