/*
 * Tracks bunker construction bought with gold and swaps which stage model is shown. Aatb spends 10
 * gold per step and refreshes the money label. Update then picks one of three stage objects from
 * the step count, and it shows the menu while Mousecontroller marks the bunker selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bunker : MonoBehaviour
{
    public Gamecontroller gamecontroller;
    public bool selected;
    public GameObject menu;
    public Text progreso;
    public int progress;
    public GameObject casinada;
    public GameObject inicio;
    public GameObject casitodo;
    public GameObject todo;
    public void Aatb()
    {
        // oro > 9 means at least the 10 spent, so gold never goes negative here; progress has no
        // upper cap.
        if(gamecontroller.oro > 9)
        {
            gamecontroller.oro -= 10;
            progress++;
            gamecontroller.Dinerrro();
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The menu shows while the bunker is selected.
        if (selected)
        {
            menu.SetActive(true);
        }
        else
        {
            menu.SetActive(false);
        }
        // Stages are 1–2 casinada, 3–5 inicio, and 6 and up casitodo. At 0 nothing is touched, so
        // the objects keep their scene state.
        if(progress > 0)
        {
            if(progress < 3)
            {
                casinada.SetActive(true);
                inicio.SetActive(false);
                casitodo.SetActive(false);
            }
            else
            {
                casinada.SetActive(false);
            }
            if (progress > 2&& progress<6)
            {
                casinada.SetActive(false);
                inicio.SetActive(true);
                casitodo.SetActive(false);
            }
            else
            {
                inicio.SetActive(false);
            }
            if(progress> 5)
            {
                casinada.SetActive(false);
                inicio.SetActive(false);
                casitodo.SetActive(true);
            }
            else
            {
                casitodo.SetActive(false);
            }
        }
    }
}
