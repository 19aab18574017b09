/*
 * Circles this object around nucleo in the horizontal plane at distance radio, keeping nucleo's
 * height and advancing spd degrees per second.
 */
using UnityEngine;

public class Orbit : MonoBehaviour
{
    public GameObject nucleo;
    public float radio = 10f;
    public int spd = 500;

    private float angulo;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // angulo is in degrees and is converted to radians for the trig functions; at 0 the object
        // sits radio units along +x from nucleo.
        float x = nucleo.transform.position.x + Mathf.Cos(angulo * Mathf.Deg2Rad) * radio;
        float y = nucleo.transform.position.y;
        float z = nucleo.transform.position.z + Mathf.Sin(angulo * Mathf.Deg2Rad) * radio;

        transform.position = new Vector3(x, y, z);

        angulo = angulo + spd * Time.deltaTime;

    }
}
