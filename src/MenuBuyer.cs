/*
 * A toggle that slides between its starting spot and the moto transform. Each click flips a
 * between 1 and -1: a negative a moves it to moto and tints it red, and a positive a returns it
 * home in green.
 */
using UnityEngine;

public class MenuBuyer : MonoBehaviour
{
    public int a = 1;
    public float spd = .5f;
    public Transform moto;
    Vector3 velocity;
    Vector3 firstpot;

    
    // Use this for initialization
    void Start()
    {
        firstpot = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // WorldController.Buying also flips a, so every purchase opens or closes this menu too.
        if (a<0)
        {
            transform.position = Vector3.SmoothDamp(transform.position, moto.position, ref velocity, spd);
            GetComponent<Renderer>().material.color = Color.red;
        }
        else
        {
            transform.position = Vector3.SmoothDamp(transform.position, firstpot, ref velocity, spd);
            GetComponent<Renderer>().material.color = Color.green;
        }
    }
    private void OnMouseDown()
    {
        a = a * -1;
    }
}
