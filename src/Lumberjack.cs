/*
 * Holds the lumber camp's wood, which Lenador20 workers deposit and the wood carts draw from. It
 * sells two upgrades for Gamecontroller gold: larger backpacks, which Lenador20 reads each frame,
 * and more active woodcutters from leñadoresclan. Update draws the stock bar, refreshes the prices
 * and shows the menu while selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lumberjack : MonoBehaviour
{
    public Gamecontroller gamecontroller;
    public GameObject menucarritos;
    public GameObject woodbar;
    public bool selected;
    public Text costoleñadormejortxt;
    public Text costootroleñadortxt;
    public int wood;
    int costoleñadormejor = 5;
    int costootroleñador = 5;
    int nol = 1;
    public GameObject[] leñadoresclan = new GameObject[5];
    public int backpaacks = 1;
    public int numberoftrees = 100;
    /// <summary>
    /// Caps backpaacks at 10. Each purchase raises the next price by 1, so from 1 the nine upgrades
    /// cost 5 through 13.
    /// </summary>
    public void Backpacks()
    {
        if(backpaacks < 10)
        {

        if( gamecontroller.oro >= costoleñadormejor)
        {
            gamecontroller.oro -= costoleñadormejor;
            costoleñadormejor += 1;
            backpaacks++;
            gamecontroller.Dinerrro();
        }
        else
        {
               costoleñadormejortxt.text = "No sificiente dinero"; 
        }
        }
        else
        {
            costoleñadormejortxt.text = "Limite de mejoras alcanzado";
        }
    }
    /// <summary>
    /// nol counts active workers and starts at 1, so the first purchase enables leñadoresclan[1].
    /// With 5 slots, four can be bought.
    /// </summary>
    public void Maslenadores()
    {
        if( nol < leñadoresclan.Length)
        {
            if(gamecontroller.oro >= costootroleñador)
            {
                gamecontroller.oro -= costootroleñador;
                leñadoresclan[nol].SetActive(true);
                nol++;
                costootroleñador += 1;
                gamecontroller.Dinerrro();
            }
            else
            {
                costootroleñadortxt.text = "No sificiente dinero";
            }
        }
        else
        {
            costootroleñadortxt.text = "Limite de mejoras alcanzado";
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (wood > 0)
        {
            // Integer division: 2000 wood fills 20, and under 100 wood the bar is 0 wide.
            float barwidth = 20 * wood / 2000;
            woodbar.transform.localScale = new Vector3(barwidth, 2, 1);
        }
        else
        {
            woodbar.transform.localScale = Vector3.zero;
        }
        // Rewritten every frame, so the messages set by the purchase methods are replaced on the
        // next Update.
        costoleñadormejortxt.text = costoleñadormejor + "$";
        costootroleñadortxt.text = costootroleñador + "$";
        if (selected)
        {
            menucarritos.SetActive(true);
        }
        else
        {
            menucarritos.SetActive(false);
        }
    }
}
