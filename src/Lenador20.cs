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
    private float distanceToClosestEnemy;
    private Arbolitous closestEnemy;
    private Arbolitous[] allEnemies;
    private Arbolitous currentEnemy;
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
            FindClosestEnemy();
            // Los concertra.
            if (closestEnemy != null)
            {
                // Moving before LookAt means the facing follows the new position.
                transform.position = Vector3.MoveTowards(transform.position, closestEnemy.transform.position, Time.deltaTime * spd);
                transform.LookAt(closestEnemy.transform.position);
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
    void FindClosestEnemy()
    {
        // Full scan every frame; cost grows with the number of trees.
        distanceToClosestEnemy = Mathf.Infinity;
        closestEnemy = null;
        // busca los arboles en el escenario
        allEnemies = FindObjectsOfType<Arbolitous>();
        // escanea los arboles
        foreach (Arbolitous currentEnemy in allEnemies)
        {
            if(currentEnemy != null)
            {
                //  cuando  encuentra un arbol revisa su distancia si es mejor 
                float distanceToEnemy = (currentEnemy.transform.position - this.transform.position).sqrMagnitude;
                // Squared distances are enough for comparison.
                if (currentEnemy.transform.localScale == new Vector3(2f, 2f, 2f) && distanceToEnemy < distanceToClosestEnemy)
                {
                    distanceToClosestEnemy = distanceToEnemy;
                    closestEnemy = currentEnemy;
                }
                
            }
        }
        if(closestEnemy != null)
        {
            Debug.DrawLine(transform.position, closestEnemy.transform.position);
        }
    }
    /// <summary>
    /// Talado is not called by the shown code, so it likely comes from the talando animation event.
    /// It assumes closestEnemy is not null, and counts only a standing tree.
    /// </summary>
    void Talado()
    {
        if (closestEnemy.transform.localScale == new Vector3(2f, 2f, 2f))
        {
            closestEnemy.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            gamecontroller.numberoftrees--;
            woodinpocket++;
        }
    }
    private void OnCollisionStay(Collision collision)
    {
        if(closestEnemy != null && collision.gameObject == closestEnemy.gameObject)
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
