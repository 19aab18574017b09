/*
 * Holds the shared gold, wood and tree count that the building scripts read and spend. It also
 * animates a floating marker over whatever Mousecontroller has selected. Scripts that change oro
 * call Dinerrro to refresh the money label, which Update does not do itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gamecontroller : MonoBehaviour
{
    public Mousecontroller mousecontroller;
    public Text dinerotxt;
    float vcc;
    public float mp;
    public GameObject bolita;
    float vspt, vspd;
    public int slctobjs = 10;
    public int oro;
    public int wood;
    public int numberoftrees = 100;
    public GameObject Worldbar;
    public void Dinerrro()
    {
        dinerotxt.text = "Tu dinero: " + oro;
    }
    void Start()
    {
    }
        // Update is called once per frame
    void Update()
    {
        if(numberoftrees > 0)
        {
            // Integer division: 100 trees gives width 20 and 57 gives 11. At 0 the bar keeps its
            // last width.
            float barwidth = 20 * numberoftrees / 100;
            Worldbar.transform.localScale = new Vector3(barwidth, 2, 1);
        }
        bolita.transform.localScale = new Vector3(vcc, vcc, vcc);
        bolita.transform.position = Vector3.MoveTowards(bolita.transform.position, new Vector3(mousecontroller.objpositionx, 17 + vspt, mousecontroller.objpositionz), Time.deltaTime * slctobjs);
        if (mousecontroller.selctedobj != null)
        {
            // vspd is pulled toward mp by 0.01 each frame, with no damping. After a reset (vspt
            // 5.5, mp 5), the marker bobs between about 4.5 and 5.5 above height 17.
            vspt += vspd;
            bolita.SetActive(true);
            if (vspt >mp)
            {
                vspd -= 0.01f;
            }
            if(vspt < mp)
            {
                vspd += 0.01f;
            }
            if (vcc <= 5)
            {
                vcc += 0.5f;
            }
        }
        else
        {
            if(vcc > 0)
            {
                vcc -= 0.5f;
            }
            else
            {
                vspt = 5.5f;
                vcc = 0;
                mp = 5;
                vspd = 0;
                bolita.SetActive(false);
            }
        } 
    }
}
