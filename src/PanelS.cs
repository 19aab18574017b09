/*
 * A solar building that fills a charge from the current sun energy, adding sunenergy/slow each
 * frame. Each time the charge passes 100 it counts one barrel, hands one energy to the world and
 * restarts from zero. Its progress bar is spawned as a child and scaled to the charge.
 */
using UnityEngine;

public class PanelS : MonoBehaviour
{
    WorldController WC;
    public GameObject barraprefab;
    public GameObject barra;
    public int slow = 200;
    Vector3 barrapot = new Vector3(0, 2.33f, 9.83f);
    public float energy;
    public int barrel;
    // Use this for initialization
    void Start()
    {
        WC = FindObjectOfType<WorldController>();
        barra = Instantiate(barraprefab, transform);
        barra.transform.localPosition = barrapot;
        barra.transform.localEulerAngles = new Vector3(-7.522f, 5.876f, -51.718f);
    }

    // Update is called once per frame
    void Update()
    {
        barra.transform.localScale = Vector3.right * (energy / 100) * 14.84318f + new Vector3(0, 1.2f, 1.2f);

        energy += WC.sunenergy/slow;
        if (energy > 100)
        {
            barrel++;
            WC.ChangeEnergy(1);
            // Resetting to zero discards any overflow above 100.
            energy = 0;
        }
    }
}
