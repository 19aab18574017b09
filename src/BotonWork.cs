/*
 * A clickable on/off switch that copies its Working flag into the Furnance or Petroleous that owns
 * it on every frame. It shows either the work or the stop object to match. A click sets Working
 * true while work is showing and false otherwise, so each click flips the state.
 */
using UnityEngine;

public class BotonWork : MonoBehaviour
{
    public Furnance masterF;
    public Petroleous masterP;
    public GameObject work;
    public GameObject stop;
    public bool Working = true;
    // Use this for initialization
    void Start()
    {
        // A button whose owner is an oil building is drawn three times larger.
        if (masterP)
        {
            transform.localScale = Vector3.one * 3;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (masterF)
        {
            masterF.working = Working;
        }
        if (masterP)
        {
            masterP.working = Working;
        }

        if (Working)
        {
            work.SetActive(false);
            stop.SetActive(true);
        }
        else
        {
            stop.SetActive(false);
            work.SetActive(true);
        }
    }
    private void OnMouseDown()
    {
        if (work.active == true)
        {
            Working = true;
        }
        else
        {
            Working = false;
        }
    }
}
