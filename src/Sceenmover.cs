/*
 * Loads the scene whose name is passed in, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Sceenmover : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SceenChange(string escena)
    {
        SceneManager.LoadScene(escena);
    }
}
