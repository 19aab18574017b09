/*
 * An oil well that, while switched on, fills oil by maxpetroleous/slow each frame and lowers world
 * health by 0.1 for each full second it works. When oil passes 100 it grants one energy and
 * empties. On start it creates its on/off button and progress bar as children and registers itself
 * with the button.
 */
using UnityEngine;

public class Petroleous : MonoBehaviour
{
    WorldController WC;
    public GameObject botonwork;
    public Transform bottonpot;
    public GameObject barraprefab;
    public GameObject barra;
    Vector3 barrapot = new Vector3(0, 3f, 12);
    public int slow = 100;
    public float oil;
    public float maxpetroleous;
    public bool working = true;
    float mitime;
    // Use this for initialization
    void Start()
    {
        botonwork = Instantiate(botonwork, bottonpot.position, Quaternion.identity,transform);
        botonwork.GetComponent<BotonWork>().masterP = this;
        WC = FindObjectOfType<WorldController>();
        barra = Instantiate(barraprefab, transform);
        barra.transform.localPosition = barrapot;
        barra.transform.localEulerAngles = new Vector3(150, -90, -90);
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
                WC.saludmundo -= .1f;
            }
           
            // With maxpetroleous 1 and slow 100, oil rises 0.01 per frame, so one energy takes
            // just over 10000 frames.
            oil += maxpetroleous/slow;
            

            barra.transform.localScale = Vector3.right * (oil / 100) * 14.84318f + new Vector3(0, 1.2f, 1.2f);
        }
        // The payout check runs even while the well is switched off, but oil only grows while it
        // is working.
        if (oil>100)
        {
            WC.ChangeEnergy(1);
            oil = 0;
        }
        
    }
}
