/*
 * Runs the smelter. Each frame that Gamecontroller holds enough wood and the carts have delivered
 * enough minerales, a timer rises by 0.01. When the timer reaches eficiencia, one cycle turns
 * maderanecesaria wood and mineralesnecesarios minerales into 1 gold. Two upgrade methods trade
 * gold for cheaper cycles, and Update sizes three bars and shows the upgrade menu while selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fundidora : MonoBehaviour
{
    private Animator animator;
    private GameObject fundidoraonj;
    public Gamecontroller gamecontroller;
    public GameObject menueficiencia;
    public Text costoeficienciatxt;
    public Text costomaderatxt;
    public float mitime;
    public float eficiencia = 5;
    public int maderanecesaria = 10;
    public int minerales;
    public int mineralesnecesarios = 150;
    public int costomadera = 10;
    public int costeficiencia = 1;
    public bool selected;
    public GameObject productionbarbar;
    public GameObject burningtrees;
    public GameObject materiales;
    public bool work = true;


    /// <summary>
    /// Each purchase lowers the wood per cycle by 1, never below 1, and multiplies the next price
    /// by 5. From the defaults the prices run 10, 50, 250.
    /// </summary>
    public void Maderamenos()
    {
        if (maderanecesaria > 1 && gamecontroller.oro >= costomadera)
        {
            gamecontroller.oro -= costomadera;
            costomadera *= 5;
            maderanecesaria--;
            gamecontroller.Dinerrro();
        }
    }
    /// <summary>
    /// Lowers the cycle length by 0.5, down to a floor of 0.5. The prices run 1, 5, 25.
    /// </summary>
    public void Maseficiencia()
    {
        if(eficiencia > 0.5f && gamecontroller.oro >= costeficiencia)
        {
            gamecontroller.oro -= costeficiencia;
            costeficiencia *= 5;
            eficiencia -=0.5f;
            gamecontroller.Dinerrro();
        }
    }
    void Start()
    {
        fundidoraonj = GameObject.Find("Modelofundidora");
        animator = fundidoraonj.GetComponent<Animator>();
    }


    // Update is called once per frame
    void Update()
    {
        if(minerales > 0)
        {
            // minerales is an int, so this divides as integers: 300 minerales gives 3000/2000 = 1.
            float barwidth = 10 * minerales / 2000;
            materiales.transform.localScale = new Vector3(barwidth, 2, 1);
        }
        else
        {
            materiales.transform.localScale = Vector3.zero;
        }
        // The burning-trees bar is optional; with no wood it is hidden.
        if(burningtrees != null && gamecontroller.wood > 0)
        {
            float barwidth = 10 * gamecontroller.wood / 400;
            burningtrees.transform.localScale = new Vector3(barwidth, 2, 1);
        }
        else if (burningtrees != null)
        {
            burningtrees.transform.localScale = Vector3.zero;
        }
        if (mitime > 0)
        {
            // mitime is a float, so this bar grows smoothly toward 10 as the timer nears
            // eficiencia.
            float barwidth = 10 * mitime / eficiencia;
            productionbarbar.transform.localScale = new Vector3(barwidth, 2, 1);
        }
        else
        {
            productionbarbar.transform.localScale = Vector3.zero;
        }
        costoeficienciatxt.text = costeficiencia + "$";
        costomaderatxt.text = costomadera + "$";
        if (selected)
        {
            menueficiencia.SetActive(true);
        }
        else
        {
            menueficiencia.SetActive(false);
        }
        if (gamecontroller.wood >= maderanecesaria)
        {
            if(minerales >= mineralesnecesarios)
            {

                animator.SetTrigger("Working");
                // The step is per frame, not per second, so at eficiencia 5 a cycle takes about
                // 500 frames.
                mitime += 0.01f;
                if (mitime >= eficiencia)

                {
                    mitime = 0;
                    gamecontroller.wood -= maderanecesaria;
                    gamecontroller.oro += 1;
                    minerales -= mineralesnecesarios;
                    gamecontroller.Dinerrro();
                }

            }
            

        }
        else
        {
            // Only a wood shortage triggers Nomore. In either shortage the timer keeps its partial
            // value.
            animator.SetTrigger("Nomore");
        }
    }
   
    
}
