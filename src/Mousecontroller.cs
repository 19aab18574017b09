/*
 * Turns mouse clicks into a single selected building that other scripts react to. Camarascrit
 * flies to it, Gamecontroller floats a marker over objpositionx/z, and each building's selected
 * flag opens its menu. Selecting a building locks the selection and shows backbutton until
 * Selectingtrue clears it.
 */
using UnityEngine;


public class Mousecontroller : MonoBehaviour
{
    public GameObject terreno;
    public GameObject selctedobj;
    public GameObject fundidoraobj;
    public GameObject minaobj;
    public GameObject lumberjackobj;
    public GameObject backbutton;
    public GameObject plataformadelanzamiento;
    public GameObject bunker;
    public LayerMask selctablelayers;
    public Fundidora fundidora;
    public Minana minana;
    public Navesitalauncher navecita;
    public Bunker bunkerscript;
    public Lumberjack lumberjack;
    public float objpositionx, objpositionz;
    /// <summary>
    /// While true, clicks are read and flags refreshed; false freezes the current selection.
    /// </summary>
    public bool selecting = true;
    public void Onclick()
    {
        Ray clickray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Only colliders on selctablelayers can be hit, and a miss clears the selection.
        if(Physics.Raycast(clickray, out hit, Mathf.Infinity, selctablelayers))
        {
            Selectedobject(hit.transform.gameObject);
        }
        else
        {
            Clearselection();
        }
    }
    public void Clearselection()
    {
        Selectedobject(null);
    }
    public void Selectedobject(GameObject obj)
    {
        Debug.Log(obj);
        selctedobj = obj;
    }
    /// <summary>
    /// Unlocks selection with nothing chosen. The next Update hides backbutton and drops every
    /// selected flag.
    /// </summary>
    public void Selectingtrue()
    {
        selctedobj = null;
        selecting = true;
    }
    void Start()
    {
   
    }

    void Update()
    {
        // Flags are checked before this frame's click, so a newly clicked building opens its menu
        // on the following frame.
        if (selecting)
        {
            backbutton.SetActive(false);
            if (selctedobj == minaobj)
            {
                minana.selected = true;
                backbutton.SetActive(true);
                // Stops further clicks and flag updates, so backbutton stays shown.
                selecting = false;
            }
            else
            {
                minana.selected = false;
            }
            if (selctedobj == fundidoraobj)
            {
                fundidora.selected = true;
                backbutton.SetActive(true);
                selecting = false;
            }
            else
            {
                fundidora.selected = false;
            }
            if (selctedobj == lumberjackobj)
            {
                lumberjack.selected = true;
                backbutton.SetActive(true);
                selecting = false;
            }
            else
            {
                lumberjack.selected = false;
            }
            if (selctedobj == bunker)
            {
                bunkerscript.selected = true;
                backbutton.SetActive(true);
                selecting = false;
            }
            else
            {
                bunkerscript.selected = false;
            }
            if (selctedobj == plataformadelanzamiento)
            {
                navecita.selected = true;
                backbutton.SetActive(true);
                selecting = false;
            }
            else
            {
                navecita.selected = false;
            }
            // Read only while selecting, so a building that moves after the selection locks is not
            // followed.
            if (selctedobj != null)
            {
                objpositionx = selctedobj.transform.position.x;
                objpositionz = selctedobj.transform.position.z;
        
            }
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                Onclick();
            }
            // Clicking the terrain sets it and clears it in the same frame, so the ground
            // deselects.
            if (selctedobj == terreno)
            {
                Clearselection();
            }
        }
    }
    
}
