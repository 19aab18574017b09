using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no behaviour; attaching it does nothing.
/// </summary>
public class Bigdestroyer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
