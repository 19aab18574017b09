/*
 * A tower the player builds in stages. Clicking it opens a PON menu with a progress label, and
 * Progressing buys one stage for costenergy energy and costmaterials steel when both are
 * available. After each stage only the progress model matching the new count is shown. Reaching
 * two stages ends the game in one of two scenes, chosen by nave.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pillarofneutron : MonoBehaviour
{
    WorldController WC;
    public GameObject[] progressarray;
    public int progress = 0;
    public Text txtprogress;
    public int costenergy = 10;
    public int costmaterials = 10;
    public PON menu;
    bool selected;
    public bool nave;
    // Use this for initialization
    void Start()
    {
        menu.gameObject.SetActive(false);
        WC = FindObjectOfType<WorldController>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnMouseDown()
    {
        txtprogress.text = "Progress = "+ progress +"/3";
        selected = true;
        menu.gameObject.SetActive(selected);
        
    }
    public void Close()
    {
        selected = false;
        menu.gameObject.SetActive(selected);
    }
    public void Progressing()
    {
        // The label is written before any purchase, so it shows the count from before this call.
        txtprogress.text = "Progress = " + progress + "/3";
        if (WC.energy >= costenergy && WC.materials >= costmaterials)
        {

            progress++;
            WC.ChangeEnergy(-costenergy);
            WC.Changematerials(-costmaterials);
            // After a stage only the entry at index progress is active; once progress reaches the
            // array length, none is.
            for (int i = 0; i < progressarray.Length; i++)
            {

                if (i != progress)
                {
                    progressarray[i].SetActive(false);
                }
                else
                {
                    progressarray[i].SetActive(true);
                }

            }
            
        }
        
        // This check runs even when the purchase failed, so a call made with progress already at 2
        // or more ends the game without spending.
        if (progress >= 2)
        {
            if (nave)
            {
                WC.End(1);
            }
            else
            {
                WC.End(2);
            }
            
        }

    }
}
