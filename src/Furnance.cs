/*
 * Turns ore into steel: while the world holds mineral and the furnace is switched on, each full
 * second of work removes one mineral and adds one steel. Each such second also lowers world health
 * by 0.05 and inexplotado by 0.01. On start it creates its own on/off button and progress bar as
 * children and registers itself with the button, which then sets working on every frame.
 */
using UnityEngine;

public class Furnance : MonoBehaviour
{
    WorldController WC;
    public GameObject botonwork;
    public Transform bottonpot;
    public GameObject barraprefab;
    public GameObject barra;
    public int slow;
    public int production = 1;
    Vector3 barrapot = new Vector3(0, 1, 5);
    public float procesed;
    public bool working = true;
    float mitime;
    // Use this for initialization
    void Start()
    {

        botonwork = Instantiate(botonwork, bottonpot.position, Quaternion.identity, transform);
        botonwork.GetComponent<BotonWork>().masterF = this;
        WC = FindObjectOfType<WorldController>();
        barra = Instantiate(barraprefab, transform);
        barra.transform.localPosition = barrapot;
    }

    // Update is called once per frame
    void Update()
    {
        

        // The bar's x length is the fraction of the current second worked, times the bar's full
        // length; y and z stay at 1.2.
        barra.transform.localScale = Vector3.right * (mitime / 1) * 14.84318f + new Vector3(0, 1.2f, 1.2f);

        if (WC.mineral > 0 && working)
        {
            mitime += Time.deltaTime;
            // procesed holds the world mineral total as of the last working frame.
            procesed = WC.mineral;
            
            if (mitime > 1)
            {
                
                WC.saludmundo -= .05f;
                WC.Changematerials(1);
                WC.mineral--;
                WC.inexplotado -= .01f;
                // Subtracting one rather than zeroing keeps the leftover time, so a 1.3 second
                // total leaves 0.3 toward the next steel.
                mitime -= 1;


            }
            
        }
    }
}
