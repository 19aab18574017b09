/*
 * Spins the object around its y axis by spd degrees every frame, with a fixed x tilt of xmanda.
 */
using UnityEngine;

public class Soyunamoneda : MonoBehaviour
{
    public int xmanda;
    private float rttn;
    public float spd = 5;
    // Use this for initialization
    void Start() { rttn = transform.localEulerAngles.y; }

    // Update is called once per frame
    void Update() {

        // The angle grows by spd per frame rather than per second, so the spin speed follows the
        // frame rate.
        rttn += spd;
        transform.localRotation = Quaternion.Euler(xmanda,rttn,0);

    }
}
