/*
 * A wind turbine that charges energy by WorldController.wind/slow each frame, granting one world
 * energy and resetting whenever the charge passes 100. On start it spawns its bar and turbine as
 * children. It scales the bar to the charge and spins the turbine by wind/100 times maxspd degrees
 * per frame.
 */
using UnityEngine;

public class WindmillS : MonoBehaviour
{
    WorldController WC;
    public GameObject barra;
    public GameObject turbina;
    public GameObject barraobj;
    public GameObject turbinaobj;
    Vector3 turbinpot = new Vector3(0, -3.8f, 15.18f);
    Vector3 barrapot = new Vector3(-0.67f, -0.55f, 20.4f);
    public int slow = 200;
    public float maxspd;
    float wind;
    public float energy;
    // Use this for initialization
    void Start()
    {
        barra = Instantiate(barraobj, transform);
        turbina = Instantiate(turbinaobj, transform);
        barra.transform.localPosition = barrapot;
        barra.transform.localEulerAngles = new Vector3(-9.531f, .26f, -15.112f);
        turbina.transform.localPosition = turbinpot;
        WC = FindObjectOfType<WorldController>();
    }

    // Update is called once per frame
    void Update()
    {
        wind = WC.wind;
        // With wind 50 and slow 200, the charge rises 0.25 per frame, so one energy arrives every
        // 401 frames.
        energy += wind/slow;
        barra.transform.localScale = Vector3.right * (energy / 100) * 14.84318f + new Vector3(0, 1.2f, 1.2f);
        if (energy > 100)
        {
            energy = 0;
            WC.ChangeEnergy(1);
        }
        // The rotation is applied per frame rather than per second, so the spin rate follows the
        // frame rate.
        turbina.transform.Rotate(new Vector3(0, (wind / 100)*maxspd, 0));
    }
}
