/*
 * Pans the camera across the ground from the on-screen joystick while it is pressed. Height stays
 * fixed, and x and z are kept inside the box marked by the two limit transforms.
 */
using UnityEngine;

public class Cameramovement : MonoBehaviour
{
    public Transform limitmax;
    public Transform limitmin;
    public JoyStick jst;
    public float sy;
    int rachdist = 5;
    public int spd = 1;
    // Use this for initialization
    void Start()
    {
        sy = transform.position.y;
        jst = FindObjectOfType<JoyStick>();
    }

    // Update is called once per frame
    void Update()
    {
        if (jst.Pressed)
        {
            // Translate moves along the camera's local axes, and the clamp below then limits the
            // resulting world position.
            transform.Translate(new Vector3(jst.xp, 0, jst.yp) * jst.spd*spd);
            // y is reset to the starting height after every move.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, limitmin.position.x, limitmax.position.x), sy, Mathf.Clamp(transform.position.z, limitmin.position.z, limitmax.position.z));
        }
    }
    void OnDrawGizmos()
    {
        // Spheres mark the two corners of the allowed area in the editor.
        Gizmos.DrawSphere(limitmax.position, rachdist);
        Gizmos.DrawSphere(limitmin.position, rachdist);
    }
}
