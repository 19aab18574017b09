/*
 * Each frame, places this object one unit left of and two units above metalurgia, copying its
 * position but never its rotation.
 */
using UnityEngine;

public class Norotation : MonoBehaviour
{
    public GameObject metalurgia;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = metalurgia.transform.position + new Vector3(-1,2,0);
    }
}
