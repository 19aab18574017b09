using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cutter that targets the nearest standing Arbolitous; backpack capacity comes from Lumberjack
/// upgrades.
/// </summary>
public class Lenador20 : MonoBehaviour
{
    public Lumberjack lumberjack;
    public Gamecontroller gamecontroller;
    public Animator animlenador;
    public GameObject lumberjackobj;
    public GameObject woodbackpack;
    public GameObject woodbar;
    private float distanceToClosestTree;
    private Arbolitous closestTree;
    private Arbolitous[] allTrees;
    private Arbolitous currentTree;
    public int spd = 5;
    public int backpack;
    private int woodinpocket = 0;
    // Start is called before the first frame update
    void Start()
    {
        animlenador = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so upgrades apply immediately.
        backpack = lumberjack.backpaacks;
        // Empieza el viaje de la muerte.
        if (woodinpocket < backpack)
        {
            // Busca los arboles
            FindClosestTree();
            // Los concertra.
            if (closestTree != null)
            {
                // Moving before LookAt means the facing follows the new position.
                transform.position = Vector3.MoveTowards(transform.position, closestTree.transform.position, Time.deltaTime * spd);
                transform.LookAt(closestTree.transform.position);
            }
            // Un caso en especifico donde el arbol puede desaparece ya daño. solo evita que en este cado target no sea nulo y no haga errores.

        }
        // Cuando se llena la mochila se va a la base central.
        else
        {   
            // Deposits happen on collision with lumberjackobj, not on arrival.
            transform.LookAt(lumberjackobj.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, lumberjackobj.transform.position, Time.deltaTime * spd);
        }
        if (woodinpocket > 0)
        {
            // backpack 0 would divide by zero, but this only runs with wood in the pocket, which
            // needs backpack at least 1.
            float barwidth = 5f * woodinpocket / backpack;
            woodbar.transform.localScale = new Vector3(barwidth, 1.5f, 1);
        }
        else
        {
            woodbar.transform.localScale = Vector3.zero;
        }
        woodbackpack.transform.position = this.transform.position + new Vector3(0, 7, 0);
    }
    void FindClosestTree()
    {
        // Full scan every frame; cost grows with the number of trees.
        distanceToClosestTree = Mathf.Infinity;
        closestTree = null;
        // busca los arboles en el escenario
        allTrees = FindObjectsOfType<Arbolitous>();
        // escanea los arboles
        foreach (Arbolitous currentTree in allTrees)
        {
            if(currentTree != null)
            {
                //  cuando  encuentra un arbol revisa su distancia si es mejor 
                float distanceToTree = (currentTree.transform.position - this.transform.position).sqrMagnitude;
                // Squared distances are enough for comparison.
                if (currentTree.transform.localScale == new Vector3(2f, 2f, 2f) && distanceToTree < distanceToClosestTree)
                {
                    distanceToClosestTree = distanceToTree;
                    closestTree = currentTree;
                }
                
            }
        }
        if(closestTree != null)
        {
            Debug.DrawLine(transform.position, closestTree.transform.position);
        }
    }
    /// <summary>
    /// Called by the talando animation's event. It assumes closestTree is not null, and counts only
    /// a standing tree.
    /// </summary>
    void Talado()
    {
        if (closestTree.transform.localScale == new Vector3(2f, 2f, 2f))
        {
            closestTree.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            gamecontroller.numberoftrees--;
            woodinpocket++;
        }
    }
    private void OnCollisionStay(Collision collision)
    {
        if(closestTree != null && collision.gameObject == closestTree.gameObject)
        {
            animlenador.SetTrigger("talando");
        }
        if (collision.gameObject == lumberjackobj)
        {
            // Each log counts as 10 wood.
            lumberjack.wood += woodinpocket * 10;
            woodinpocket = 0;
            

        }
    }
}
