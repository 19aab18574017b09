/*
 * Tracks the launch pad's ship build from 0 to 10 steps, each bought by Oscte for 10 gold, and
 * swaps which ship model is shown. The menu shows while Mousecontroller marks the pad selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class Navesitalauncher : MonoBehaviour
{
    public Gamecontroller gamecontroller;
    public bool selected;
    public int progreso;
    public Text progress;
    public GameObject menu;
    public GameObject navecita2;
    public GameObject navecita3;
    public GameObject navecitacmpleta;

    public void Oscte()
    {
        // Needs at least 10 gold and stops at 10 steps, so the whole ship costs 100.
        if (gamecontroller.oro > 9 && progreso < 10)
        {
            gamecontroller.oro -= 10;
            progreso++;
            gamecontroller.Dinerrro();
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        progress.text = "progreso :" + progreso + "/10";
        // Models are 1–4 navecita2, 5–9 navecita3 and 10 navecitacmpleta. At 0 the objects keep
        // their scene state.
        if(progreso > 0)
        {
            if(progreso > 9)
            {
                navecitacmpleta.SetActive(true);
            }
            if (5 > progreso)
            {
                navecita2.SetActive(true);
                navecita3.SetActive(false);
                navecitacmpleta.SetActive(false);
            }
            else
            {
                navecita2.SetActive(false);
            }
            if (progreso > 4&& progreso<10)
            {
                navecita3.SetActive(true);
                navecita2.SetActive(false);
                navecitacmpleta.SetActive(false);
            }
            else
            {
                navecita3.SetActive(false);
            }
        }
        if (selected)
        {
            menu.SetActive(true);
        }
        else
        {
            menu.SetActive(false);
        }
    }
}
