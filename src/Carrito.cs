/*
 * Rolls a random ore load for each lap of the animated cart, hands it to the smelter's minerales
 * when the lap ends, and sizes a load bar above the cart.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ore cart; an animation event calls Vueltacompletada when a lap ends.
/// </summary>
public class Carrito : MonoBehaviour
{
    private Gamecontroller gamecontroller;
    public Animator caranim;
    public Fundidora fundidora;
    public GameObject materialamount;
    public GameObject materialbar;
    public int cantoro;
    public int minerales;
    public int maxgold = 100;
    public int modooro = 1;


    public void Vueltacompletada()
    {
        modooro = 1;
        fundidora.minerales += cantoro;
        
    }
    void Start()
    {
        caranim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(modooro == 1)
        {

            // Integer Random.Range excludes its maximum, so with maxgold 100 the load is 50..99.
            cantoro = Random.Range(maxgold - 50, maxgold);
            modooro = 0;

        }
        // Divides as integers first, so a load of 75 gives 375/100 = 3.
        float barwidth = 5 * cantoro / 100;
        materialamount.transform.localScale = new Vector3(barwidth,1.5f,1);
        materialbar.transform.position = this.transform.position + new Vector3(0, 7, 0);
    }
}
