/*
 * Runs the mine's upgrade menu. Gold from Gamecontroller buys extra carts from carritos or larger
 * loads for one Carrito. Update refreshes both price labels and shows the menu while
 * Mousecontroller marks the mine selected.
 */
using UnityEngine;
using UnityEngine.UI;
public class Minana : MonoBehaviour
{
    public Carrito carrito;
    public Gamecontroller gamecontroller;
    public GameObject botonmascarritosymas;
    public GameObject botoncarritorapido;
    public GameObject menucarritos;
    public Text costocarritorapidotxt;
    public Text costootrocarrito;
    public bool botonmascarritos;
    public bool botonmejorcarrito;
    public bool selected;
    float spd;
    public GameObject[] carritos = new GameObject[5];
    int costocarritorrapido = 2;
    int costomascarritos = 10;
    int noc = 1;

    public void Mascarritos()
    {
        // noc starts at 1, so carritos[1] through [4] can be bought, for 10, 20, 30 and 40 gold.
        if(noc < 5)
        {
            if (gamecontroller.oro >= costomascarritos)
            {
                gamecontroller.oro -= costomascarritos;
                carritos[noc].SetActive(true);
                noc++;
                costomascarritos += 10;
                gamecontroller.Dinerrro();
            }
            else
            {
                costootrocarrito.text = "No suficiente dinero"; 
            }
        }
        else
        {
            costootrocarrito.text = "Limite de mejoras alcanzado";
        }
    }
    public void Bettercars()
    {
        // Bettercars only upgrades the single referenced cart.
        if(carrito.maxgold < 300 && gamecontroller.oro >= costocarritorrapido)
        {
        // The price stays at 2. maxgold rises by 10 while below 300, so from 100 twenty purchases
        // reach 300 and loads become 250..299.
        gamecontroller.oro -= costocarritorrapido;
        carrito.maxgold += 10;
        gamecontroller.Dinerrro();
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        costocarritorapidotxt.text = costocarritorrapido + "$";
        // Overwrites the messages from Mascarritos on the next frame.
        costootrocarrito.text = costomascarritos + "$";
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
